/*
 * Holds one IP address and subnet mask pair, either given directly or parsed and checked from a
 * CSV line.
 */
namespace lorrevia.com.Bridge.Common {
    public class INICentralValues_IIS_IPSecurity {

        public string IPAddress {
            get;
            private set;
        }

        public string SubnetMask {
            get;
            private set;
        }

        /// <summary>
        /// Stores both values as given, with no IPEnvironments.CheckIP check.
        /// </summary>
        public INICentralValues_IIS_IPSecurity(string inIPAddress, string inSubnetMask) {
            this.IPAddress = inIPAddress;
            this.SubnetMask = inSubnetMask;
        }

        public INICentralValues_IIS_IPSecurity(string inCSVString) {
            CSV csv = new CSV(inCSVString, CSV.StringStyle.CSV);
            if (csv.Items.Length == 1) {
                this.IPAddress = csv[0];
                this.SubnetMask = "255.255.255.255";
            } else if (csv.Items.Length == 2) {
                this.IPAddress = csv[0];
                this.SubnetMask = csv[1];
            } else {
                throw new UserException("INICentralValues Error/INICentralValues_IIS_IPSecurity : " + inCSVString);
            }

            // Both values are checked only after assignment, so a failure throws and no instance
            // is returned.
            if (!IPEnvironments.CheckIP(this.IPAddress)) {
                throw new UserException("INICentralValues Error/INICentralValues_IIS_IPSecurity/IPAddress : " + inCSVString);
            }
            if (!IPEnvironments.CheckIP(this.SubnetMask)) {
                throw new UserException("INICentralValues Error/INICentralValues_IIS_IPSecurity/NetworkMask : " + inCSVString);
            }
        }



    }
}
