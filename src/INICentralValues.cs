/*
 * Reads the Bridge system's central settings from one INI store and exposes them as typed,
 * read-only properties grouped by area: application switches, owner management, IIS 403 handling,
 * API limits, DTS, calendar, LB4, the common module, credentials, support data and IIS logging.
 * The private constructor only opens the store. doLoad then fills the properties section by
 * section in a fixed order, asking the store for each key with an in-code fallback and deriving
 * byte sizes and parsed records as it goes. INIInstance builds one shared instance lazily under a
 * named mutex, while GetINIStrings and SaveINIStrings use short-lived instances to read or replace
 * the store's raw record strings. Refresh and Reload re-run doLoad on the live instance, so its
 * values change in place for every holder of the shared reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using lorrevia.com.AWS.Common;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// INIファイルの共通値を扱う
    /// </summary>
    public class INICentralValues
    {
        #region "staticメンバ"
        /// <summary>
        /// シングルトンインスタンスオブジェクト
        /// </summary>
        private static INICentralValues s_INICentralValues;

        /// <summary>
        /// INIアプリケーション名
        /// </summary>
        private const string c_AppName = "BRGStoreCom";

        /// <summary>
        /// INIストア名
        /// </summary>
        private const string c_StoreName = "CENTRALVALUES";

        #endregion

        #region "メンバ"
        /// <summary>
        /// INIストア
        /// </summary>
        private INIStore m_INIStore;
        #endregion

        #region "メソッド - staticメンバ"

        /// <summary>
        /// INIストア中の文字列配列を取得する
        /// </summary>
        /// <returns></returns>
        public static string[] GetINIStrings()
        {
            // The constructor only opens the store and loads nothing. At this point m_INIStore can
            // report StoreCDNotFound and hand out its raw strings, but every settings property
            // still holds its type default. This instance is never assigned to s_INICentralValues,
            // so nothing on this path touches the shared instance that INIInstance returns.
            INICentralValues iniCentralValues = new INICentralValues();

            // 中央値ストアが未作成の場合、ロード後に値を保存して、
            // 再度オブジェクトを作成して返却する
            if (iniCentralValues.m_INIStore.StoreCDNotFound)
            {
                // Every section reader runs against the newly opened store before its first Save.
                // doLoad can throw from doLoadLB4 when LB4 is enabled and a system name resolves
                // to no endpoint. In that case the exception leaves GetINIStrings, Save is never
                // reached, and the caller gets no strings.
                iniCentralValues.doLoad();

                // Save is keyed by BRGEnvironments.BridgeSystemCD, the same code whose owner ID
                // doINIStoreCreate passes when it opens the store. That keeps the write and later
                // reads on one system code.
                iniCentralValues.m_INIStore.Save(BRGEnvironments.BridgeSystemCD);

                // A second, unloaded instance is built so that the strings returned below come
                // from a store opened after the save, not from the in-memory store object that was
                // just written.
                iniCentralValues = new INICentralValues();
            }

            // When the store already existed, this returns straight from the first instance
            // without running doLoad, so no setting is parsed on that path. Either way the caller
            // receives raw INI record text, not the typed values.
            return iniCentralValues.m_INIStore.INIRecordStrings;
        }

        /// <summary>
        /// INIストア保存を実施する
        /// </summary>
        /// <param name="inINIStrings">INIレコードコレクション形式の文字列</param>
        public static void SaveINIStrings(string[] inINIStrings)
        {
            // A fresh, unloaded instance is enough because only its store object is used. The
            // shared instance from INIInstance is not involved, so its properties keep the values
            // of its last load until Refresh or Reload is called on it.
            INICentralValues iniCentralValues = new INICentralValues();

            // The incoming array goes to the store as given. Nothing here checks it against the c_
            // key constants, and no instance re-reads the typed properties after the write.
            iniCentralValues.m_INIStore.Save_INIStrings(inINIStrings);
        }

        #endregion

        #region "プロパティ - staticメンバ"

        /// <summary>
        /// INIインスタンスを取得する
        /// </summary>
        public static INICentralValues INIInstance
        {
            get
            {
                // First check, made without the mutex: once s_INICentralValues is set, every later
                // call returns it directly and never waits on the mutex.
                if (s_INICentralValues == null)
                {
                    // The named mutex serialises first-time construction across callers that share
                    // the name. Because of the using block, it is released even when doLoad throws
                    // inside.
                    using (WaitMutex mutex = new WaitMutex("lorrevia.com.Bridge.Common.INICentralValues.GetInstance",
                                                           WaitMutex.MutexRangeCode.CentralValues_INIStore))
                    {
                        // Second check, made while holding the mutex: a caller that waited while
                        // another caller finished construction sees the field already set and
                        // skips a second full load.
                        if (s_INICentralValues == null)
                        {
                            // The object is built and fully loaded in a local variable first.
                            // Publishing it to the static field only afterwards means a caller
                            // passing the outer check never receives an instance whose doLoad is
                            // still running.
                            INICentralValues newObj = new INICentralValues();
                            // If doLoad throws, for example the UserException from doLoadLB4, the
                            // static field stays null and the exception leaves the getter. The
                            // next access then repeats construction from scratch instead of
                            // returning a half-loaded object.
                            newObj.doLoad();

                            s_INICentralValues = newObj;
                        }
                    }
                }

                // After the first successful load, all callers share one object. Refresh or Reload
                // on it changes the values every one of them sees.
                return s_INICentralValues;
            }
        }

        /// <summary>
        /// シングルトンインスタンスを出力する
        /// </summary>
        /// <returns>(出力) INICentralValues型のシングルトンインスタンス</returns>
        public static INICentralValues GetInstance()
        {
            // Returns the same shared instance as INIInstance. It may block on the mutex on first
            // use and passes on any exception thrown by doLoad.
            return INIInstance;
        }
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private INICentralValues()
        {
            // Opens the store and nothing more. The constructor is private, so instances exist
            // only through INIInstance (loaded) or the static string helpers (unloaded, used only
            // for their store).
            this.m_INIStore = doINIStoreCreate();
        }

        /// <summary>
        /// Replaces the store object with a newly opened one and then re-reads every section.
        /// Refresh, by contrast, keeps the existing store and reloads only when the store reports a
        /// change.
        /// </summary>
        public void Reload()
        {
            this.m_INIStore = doINIStoreCreate();
            // The new store is already in m_INIStore when doLoad runs. If doLoad throws, the new
            // store stays in place, and the sections after the failing one keep the values from
            // the earlier load.
            this.doLoad();
        }

        /// <summary>
        /// The one place that builds the INIStore, used by both the constructor and Reload, so both
        /// open the same application name, owner ID and store name. The two false flags pass
        /// through with whatever meaning the INIStore constructor gives them.
        /// </summary>
        private INIStore doINIStoreCreate()
        {
            // The owner ID comes from Code_OwnerCD.GetID applied to
            // BRGEnvironments.BridgeSystemCD. Which store is opened therefore depends on the
            // running system's code, not on any argument.
            return new INIStore(c_AppName, Code_OwnerCD.GetID(BRGEnvironments.BridgeSystemCD), c_StoreName, false, false);
        }
        #endregion

        #region "メソッド - 再読込"
        /// <summary>
        /// INIデータを再ロードする
        /// </summary>
        public void Refresh()
        {
            // The store's own Refresh decides whether to re-read. When it returns false, nothing
            // is reloaded and every property keeps its current value.
            if (!m_INIStore.Refresh())
            {
                return;
            }

            // On true, the full doLoad sequence runs again in its fixed order: use-application,
            // owner, 403, API, DTS, calendar, LB4, common module, credential, support data, then
            // IIS log. An exception from the LB4 section stops the sequence, so the later sections
            // keep their previous values.
            doLoad();
        }

        /// <summary>
        /// INIデータをロードする
        /// </summary>
        private void doLoad()
        {
            // アプリケーション使用不可情報を取得する
            doLoadUseApplication();

            // オーナ情報を取得する
            doLoadOwner();

            // 403エラー情報を取得する
            doLoadSet403();

            // API情報を取得する
            doLoadAPI();

            // DTS情報を取得する
            doLoadDTS();

            // カレンダー情報を取得する
            doLoadCalendar();

            // LB4情報を取得する
            doLoadLB4();

            // 共通モジュール情報を取得する
            doLoadPublicModule();

            // 認証情報を取得する
            doLoadCredential();

            // サポートデータ情報を取得する
            doLoadSupportData();

            // IISログ情報
            doLoadIISLog();
        }
        #endregion

        #region "メソッド - アプリケーション使用不可情報"

        #region "アプリケーション使用不可情報 - 公開フィールド"

        /// <summary>
        /// 部門管理が必要なアプリケーションを使用可能とする
        /// </summary>
        public bool Use_App_DepartmentControl { get; private set; }

        /// <summary>
        /// 事前受領処理が必要なアプリケーションを使用可能とする
        /// </summary>
        public bool Use_App_BillingPreConfirmed { get; private set; }

        /// <summary>
        /// 請求確定処理が必要なアプリケーションを使用可能とする
        /// </summary>
        public bool Use_App_BillingConfirmed { get; private set; }

        #endregion

        #region "アプリケーション使用不可情報 - メソッド"

        /// <summary>
        /// アプリケーション使用不可情報をINIから取得する
        /// </summary>
        private void doLoadUseApplication()
        {
            // 部門管理が必要なアプリケーションを使用可能とする
            Use_App_DepartmentControl = m_INIStore[c_Use_App_DepartmentControl].GetBoolSingleValue(true);

            // 事前受領処理が必要なアプリケーションを使用可能とする
            Use_App_BillingPreConfirmed = m_INIStore[c_Use_App_BillingPreConfirmed].GetBoolSingleValue(true);

            // 請求確定処理が必要なアプリケーションを使用可能とする
            Use_App_BillingConfirmed = m_INIStore[c_Use_App_BillingConfirmed].GetBoolSingleValue(true);
        }

        #endregion

        #region "アプリケーション使用不可情報 - 定数"

        /// <summary>
        /// 部門管理が必要なアプリケーションを使用可能とする
        /// </summary>
        private const string c_Use_App_DepartmentControl = "Use_App_DepartmentControl";

        /// <summary>
        /// 事前受領処理が必要なアプリケーションを使用可能とする
        /// </summary>
        private const string c_Use_App_BillingPreConfirmed = "Use_App_BillingPreConfirmed";

        /// <summary>
        /// 請求確定処理が必要なアプリケーションを使用可能とする
        /// </summary>
        private const string c_Use_App_BillingConfirmed = "Use_App_BillingConfirmed";

        #endregion

        #endregion

        #region "メソッド - オーナ情報"

        #region "オーナ情報 - 公開フィールド"

        /// <summary>
        /// オーナCD自動採番許可(in OwnerManage)
        /// </summary>
        public bool Owner_AllowAutoCD { get; private set; }

        /// <summary>
        /// オーナCD自動採番の最小値 (in OwnerManage)
        /// </summary>
        public int Owner_AutoCDMinimumNumber { get; private set; }

        /// <summary>
        /// アプリケーションオーナ許可 (in OwnerManage)
        /// </summary>
        public bool Owner_AllowAppOwner { get; private set; }

        /// <summary>
        /// オンライン顧客許可 (in OwnerManage)
        /// </summary>
        public bool Owner_AllowBillingOnline { get; private set; }

        /// <summary>
        /// インハウス顧客許可 (in OwnerManage)
        /// </summary>
        public bool Owner_AllowBillingInternal { get; private set; }

        /// <summary>
        /// コストセンターメール利用許可 (in OwnerManage)
        /// </summary>
        public bool Owner_AllowCostPerson { get; private set; }

        /// <summary>
        /// コストセンター利用者メールアドレス制約文字列 (in OwnerManage)
        /// </summary>
        public string Owner_CostPerson_MailAddrPattern { get; private set; }

        /// <summary>
        /// コストセンター割当変更許可 (in OwnerManage)
        /// </summary>
        public bool Owner_AllowCostMove { get; private set; }

        /// <summary>
        /// コストセンター割当変更時の前月起点日 (in OwnerManage)
        /// </summary>
        public UTCDateTime Owner_CostMove_LastMonthPoint { get; private set; } 

        /// <summary>
        /// オーナ請求属性の配列 (in OwnerManage)
        /// </summary>
        public INIBillingAttribute[] Owner_BillingAttributes { get; private set; }

        /// <summary>
        /// オンライン顧客の請求属性 (in OwnerManage)
        /// </summary>
        public INIBillingAttribute Owner_BillingAttribute_Online { get; private set; }

        /// <summary>
        /// 営業請求の請求属性 (in OwnerManage)
        /// </summary>
        public INIBillingAttribute Owner_BillingAttribute_Sales { get; private set; }

        /// <summary>
        /// インハウス顧客の請求属性 (in OwnerManage)
        /// </summary>
        public INIBillingAttribute Owner_BillingAttribute_Internal { get; private set; }

        /// <summary>
        /// アプリ管理顧客の請求属性 (in OwnerManage)
        /// </summary>
        public INIBillingAttribute Owner_BillingAttribute_Admin { get; private set; }

        #endregion

        #region "オーナ情報 - メソッド"
        /// <summary>
        /// アプリケーションオーナ情報をINIから取得する
        /// </summary>
        private void doLoadOwner()
        {
            // オーナCD自動採番許可
            Owner_AllowAutoCD = m_INIStore[c_Owner_AllowAutoCD].GetBoolSingleValue(true);

            // オーナCD自動採番の最小値
            Owner_AutoCDMinimumNumber = m_INIStore[c_Owner_AutoCDMinimumNumber].GetIntSingleValue(10000);

            // アプリケーションオーナ許可
            Owner_AllowAppOwner = m_INIStore[c_Owner_AllowAppOwner].GetBoolSingleValue(false);

            // オンライン顧客許可
            Owner_AllowBillingOnline = m_INIStore[c_Owner_AllowBillingOnline].GetBoolSingleValue(true);

            // インハウス顧客許可
            Owner_AllowBillingInternal = m_INIStore[c_Owner_AllowBillingInternal].GetBoolSingleValue(true);

            // コストセンターメール利用許可
            Owner_AllowCostPerson = m_INIStore[c_Owner_AllowCostPerson].GetBoolSingleValue(false);

            // コストセンター利用者メールアドレス制約文字列
            Owner_CostPerson_MailAddrPattern = m_INIStore[c_Owner_CostPerson_MailAddrPattern].GetStringSingleValue("@corp-mail.example$");

            // コストセンター割当変更許可
            Owner_AllowCostMove = m_INIStore[c_Owner_AllowCostMove].GetBoolSingleValue(false);

            // コストセンター割当変更時の前月起点日
            Owner_CostMove_LastMonthPoint = m_INIStore[c_OwnerCostMove_LastMonthPoint].GetUTCDateTimeSingleValue(new UTCDateTime("20200508"));

            // オーナ請求属性の配列
            {
                // 初期化
                Owner_BillingAttribute_Online = new INIBillingAttribute(BillingAttributeTypeCode.Online);
                // Each of the four slots starts as a default record built from its type code. A
                // type with no entry in the INI therefore still gets an object of the right type
                // rather than null.
                Owner_BillingAttribute_Sales = new INIBillingAttribute(BillingAttributeTypeCode.Sales);
                Owner_BillingAttribute_Internal = new INIBillingAttribute(BillingAttributeTypeCode.Internal);
                Owner_BillingAttribute_Admin = new INIBillingAttribute(BillingAttributeTypeCode.Admin);

                // Params is the record's list of values. Each element is one billing-attribute
                // code string, which the INIBillingAttribute constructor parses into a record with
                // a type.
                string[] billingAttrCds = m_INIStore[c_Owner_BillingAttributes].Params;

                // An empty list leaves all four defaults in place. Entries are applied in list
                // order, so when two entries share a type, the later one wins.
                foreach(string billingAttrCd in billingAttrCds)
                {
                    INIBillingAttribute billingAttr = new INIBillingAttribute(billingAttrCd);

                    // The types are tested as Online, then Sales, then Internal. Every other type,
                    // including any value outside those three, goes into the Admin slot.
                    if (billingAttr.BillingAttributeType == BillingAttributeTypeCode.Online)
                    {
                        Owner_BillingAttribute_Online = billingAttr;
                    }
                    else if (billingAttr.BillingAttributeType == BillingAttributeTypeCode.Sales)
                    {
                        Owner_BillingAttribute_Sales = billingAttr;
                    }
                    else if (billingAttr.BillingAttributeType == BillingAttributeTypeCode.Internal)
                    {
                        Owner_BillingAttribute_Internal = billingAttr;
                    }
                    else
                    {
                        // Because this branch catches everything left over, an Admin record can be
                        // replaced by an entry of an unexpected type.
                        Owner_BillingAttribute_Admin = billingAttr;
                    }
                }

                // 各種、請求属性を配列に詰める
                Owner_BillingAttributes = new INIBillingAttribute[4];
                // The array always has exactly four elements, in the fixed order Online, Sales,
                // Internal, Admin, however many entries the INI lists. It holds the same objects
                // as the four single properties, so callers may rely on index positions.
                Owner_BillingAttributes[0] = this.Owner_BillingAttribute_Online;
                Owner_BillingAttributes[1] = this.Owner_BillingAttribute_Sales;
                Owner_BillingAttributes[2] = this.Owner_BillingAttribute_Internal;
                Owner_BillingAttributes[3] = this.Owner_BillingAttribute_Admin;
            }
        }

        #endregion

        #region "オーナ情報 - 定数"

        /// <summary>
        /// オーナCD自動採番許可
        /// </summary>
        private const string c_Owner_AllowAutoCD = "Owner_AllowAutoCD";

        /// <summary>
        /// オーナCD自動採番の最小値
        /// </summary>
        private const string c_Owner_AutoCDMinimumNumber = "Owner_AutoCDMinimumNumber";

        /// <summary>
        /// アプリケーションオーナ許可
        /// </summary>
        private const string c_Owner_AllowAppOwner = "Owner_AllowAppOwner";

        /// <summary>
        /// オンライン顧客許可
        /// </summary>
        private const string c_Owner_AllowBillingOnline = "Owner_AllowBillingOnline";

        /// <summary>
        /// インハウス顧客許可
        /// </summary>
        private const string c_Owner_AllowBillingInternal = "Owner_AllowBillingInternal";

        /// <summary>
        /// コストセンターメール利用許可
        /// </summary>
        private const string c_Owner_AllowCostPerson = "Owner_AllowCostPerson";

        /// <summary>
        /// コストセンター利用者メールアドレス制約文字列
        /// </summary>
        private const string c_Owner_CostPerson_MailAddrPattern = "Owner_CostPerson_MailAddrPattern";

        /// <summary>
        /// コストセンター割当変更許可
        /// </summary>
        private const string c_Owner_AllowCostMove = "Owner_AllowCostMove";

        /// <summary>
        /// コストセンター割当変更時の前月起点日
        /// </summary>
        private const string c_OwnerCostMove_LastMonthPoint = "Owner_CostMove_LastMonthPoint";

        /// <summary>
        /// オーナ請求属性の配列
        /// </summary>
        private const string c_Owner_BillingAttributes = "Owner_BillingAttributes";

        #endregion

        #endregion

        #region "メソッド - 403エラー情報"

        #region "403エラー情報 - 公開フィールド"

        /// <summary>
        /// IISの403エラーを行うサイト配下の「メンテナンス画面配置フォルダ」配下に配置するファイル名
        /// </summary>
        public string Set403_FileName_Maintenance { get; private set; }

        /// <summary>
        /// IISの403エラーを行うサイト配下の「403エラー画面配置フォルダ」配下に配置するファイル名
        /// </summary>
        public string Set403_FileName_403Error { get; private set; }

        /// <summary>
        /// IISの403エラーを行うサイトのフォルダに設定する許可IPアドレスレコード
        /// </summary>
        public INICentralValues_IIS_IPSecurity[] Set403_Allowed_IPSecurities { get; private set; }

        /// <summary>
        /// IISの403エラーを行うサイトのフォルダに設定する拒否IPアドレスレコード
        /// </summary>
        public INICentralValues_IIS_IPSecurity[] Set403_Denied_IPSecurities { get; private set; }

        /// <summary>
        /// IISの403エラーを行わないアプリケーション
        /// </summary>
        public string[] Set403_ExcludedApplications { get; private set; }

        #endregion
        #region "403エラー情報 - メソッド"
        /// <summary>
        /// IISの403エラーを行うアプリケーションかどうかを確認する
        /// </summary>
        /// <param name="inIISApplicationPath">IISのアプリケーションパス</param>
        /// <returns>true: 403エラーを行う, false: 403エラーを行わない</returns>
        public bool Set403_CheckTargetApplication(string inIISApplicationPath)
        {
            // Delegates to the shared path matcher. With the built-in exclusion list, a path
            // ending in '/API' in any letter case is not a 403 target, while a path ending in
            // '/myapi' still is.
            if (CompareIISApplicationNames(Set403_ExcludedApplications, inIISApplicationPath))
            {
                // 除外リストに含まれる場合、403エラーを行わない
                return false;
            }

            // Any path that matches no exclusion, including an empty path, is treated as a 403
            // target.
            return true;
        }

        /// <summary>
        /// Scans the names in order and returns true at the first match, so array order only
        /// affects how long the scan runs. An empty array gives false. Because the method is public
        /// and static, a caller can test a path against any list, not only
        /// Set403_ExcludedApplications.
        /// </summary>
        public static bool CompareIISApplicationNames(string[] inApplicationNames, string inIISApplicationPath)
        {
            // Enumerating a null array throws. The loaded exclusion list receives built-in names
            // when the INI gives none, so it is not empty after doLoadSet403.
            foreach (string name in inApplicationNames)
            {
                if (doCompareIISApplicationPath(inIISApplicationPath, name))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Match rule: the lower-cased path must end with a slash followed by the lower-cased name.
        /// Example: '/Default Web Site/ExAPI' becomes '/default web site/exapi'. The name 'ExAPI'
        /// matches it, but 'API' does not, because the character before 'api' is 'x', not a slash.
        /// </summary>
        private static bool doCompareIISApplicationPath(string inIISApplicationPath, string inCheckApplicationName)
        {
            // Both sides are lower-cased, so 'BRGStoreGate' and 'brgstoregate' compare equal. A
            // null path throws here.
            string iispath = inIISApplicationPath.ToLower();
            // The leading slash forces the match to cover a whole final path segment. A path with
            // a trailing slash, such as '/site/API/', does not end with '/api' and so does not
            // match.
            string apppath = $@"/{inCheckApplicationName.ToLower()}";

            if (iispath.EndsWith(apppath))
            {
                return true;
            }

            // Reached only when the path does not end with the slashed name. Matches in the middle
            // of the path are ignored, so '/API/sub' gives false for 'API'.
            return false;
        }

        /// <summary>
        /// IISの403エラー情報をINIから取得する
        /// </summary>
        private void doLoadSet403()
        {
            // IISの画面配置対象パス
            this.Set403_FileName_Maintenance = m_INIStore[c_Set403_FileName_Maintenance].GetStringSingleValue("maintenance.html");
            this.Set403_FileName_403Error = m_INIStore[c_Set403_FileName_403Error].GetStringSingleValue("403Error.html");

            // IISの許可アドレス情報
            {
                // Each Params element is one IP security record string, parsed by the
                // INICentralValues_IIS_IPSecurity constructor that takes a single string.
                string[] ipSecurityParams = m_INIStore[c_Set403_Allowed_IPSecurities].Params;

                // An empty allow list is never stored. When no records are configured, two
                // built-in entries are used, so the allowed set always has at least one element.
                if (ipSecurityParams.Length == 0)
                {
                    this.Set403_Allowed_IPSecurities = new INICentralValues_IIS_IPSecurity[2];

                    // The built-ins use the two-argument constructor (address, mask). The first is
                    // the loopback host with an all-ones mask, so exactly one address.
                    this.Set403_Allowed_IPSecurities[0] = new INICentralValues_IIS_IPSecurity("127.0.0.1", "255.255.255.255");
                    // The second is a private-range network with a 16-bit mask, which covers
                    // 65,536 addresses.
                    this.Set403_Allowed_IPSecurities[1] = new INICentralValues_IIS_IPSecurity("192.168.0.0", "255.255.0.0");
                }
                else
                {
                    // Configured records replace the built-ins entirely rather than being added to
                    // them. The array length equals the record count, and its order follows the
                    // INI.
                    this.Set403_Allowed_IPSecurities = new INICentralValues_IIS_IPSecurity[ipSecurityParams.Length];

                    for (int i = 0; i < ipSecurityParams.Length; i++)
                    {
                        this.Set403_Allowed_IPSecurities[i] = new INICentralValues_IIS_IPSecurity(ipSecurityParams[i]);
                    }
                }
            }

            // IISの拒否アドレス情報
            {
                // The deny list is read from its own key and uses the same single-string parsing
                // as the allow list.
                string[] ipSecurityParams = m_INIStore[c_Set403_Denied_IPSecurities].Params;

                // Unlike the allow list, the deny list has no built-in entries. With no records it
                // becomes an empty array, not null, so callers can loop over it without a null
                // check.
                this.Set403_Denied_IPSecurities = new INICentralValues_IIS_IPSecurity[ipSecurityParams.Length];

                for (int i = 0; i < ipSecurityParams.Length; i++)
                {
                    this.Set403_Denied_IPSecurities[i] = new INICentralValues_IIS_IPSecurity(ipSecurityParams[i]);
                }
            }

            // 除外指定アプリケーション情報
            this.Set403_ExcludedApplications = m_INIStore[c_Set403_ExcludedApplications].Params;

            // The built-in application names apply only when the INI gives none. A configured list
            // replaces them completely, so any built-in name that is still wanted must be listed
            // again.
            if (this.Set403_ExcludedApplications.Length == 0)
            {
                // Each built-in name is compared by doCompareIISApplicationPath against the last
                // segment of an IIS application path, ignoring case.
                Set403_ExcludedApplications = new string[]
                {
                    "UCSWebGate",
                    "UCSWebGate2",
                    "API",
                    "ExAPI",
                    "ExAPI2",
                    "LBBCC",
                    "S4WebService",
                    "BRGStoreGate",
                    "TAPI",
                    "TCAPI",
                    "DTSAPI",
                    "LB4API",
                    "HookAPI",
                    "CError"
                };
            }
        }

        #endregion
        #region "403エラー情報 - 定数"
        /// <summary>
        /// IISの403エラーを行うサイトの「メンテナンス画面」配置フォルダ配下に置くファイル
        /// </summary>
        private const string c_Set403_FileName_Maintenance = "Set403_FileName_Maintenance";

        /// <summary>
        /// IISの403エラーを行うサイトの「403エラー画面」配置フォルダ配下に置くファイル
        /// </summary>
        private const string c_Set403_FileName_403Error = "Set403_FileName_403Error";

        /// <summary>
        /// IISの403エラーを行うサイトのフォルダに設定する許可IPアドレス属性
        /// </summary>
        private const string c_Set403_Allowed_IPSecurities = "Set403_Allowed_IPSecurities";

        /// <summary>
        /// IISの403エラーを行うサイトのフォルダに設定する拒否IPアドレス属性
        /// </summary>
        private const string c_Set403_Denied_IPSecurities = "Set403_Denied_IPSecurities";

        /// <summary>
        /// IISの403エラーを行わないアプリケーション
        /// </summary>
        private const string c_Set403_ExcludedApplications = "Set403_ExcludedApplications";
        #endregion

        #endregion

        #region "メソッド - API情報"

        #region "API情報 - 公開フィールド"
        /// <summary>
        /// コンテンツ最大サイズ
        /// </summary>
        public int API_ContentMaximumMB { get; private set; }

        /// <summary>
        /// コンテンツ最大サイズ(byte)
        /// </summary>
        public long API_ContentMaximumBytes { get; private set; }

        /// <summary>
        /// 認証ヘッダの許容範囲の下限(secounds)  
        /// </summary>
        public int API_Auth_LowLimit_Secounds { get; private set; }

        /// <summary>
        /// 認証ヘッダの許容範囲の上限(secounds)
        /// </summary>
        public int API_Auth_HighLimit_Secounds { get; private set; }

        /// <summary>
        /// Hook API コンテンツ最大サイズ(MB)
        /// </summary>
        public int HookAPI_ContentMaximumMB { get; private set; }

        /// <summary>
        /// Hook API コンテンツ最大サイズ(byte)
        /// </summary>
        public long HookAPI_ContentMaximumBytes { get; private set; }
        #endregion
        #region "API情報 - メソッド"
        /// <summary>
        /// API情報をINIから取得する
        /// </summary>
        private void doLoadAPI()
        {
            // コンテンツ最大サイズ（MB）
            this.API_ContentMaximumMB = m_INIStore[c_API_ContentMaximumMB].GetIntSingleValue(5);

            // 計算　
            this.API_ContentMaximumBytes = FileControl.GetFileSize(this.API_ContentMaximumMB, FileControl.SizeUnit.MB);

            // 認証ヘッダの許容範囲の下限
            this.API_Auth_LowLimit_Secounds = m_INIStore[c_API_Auth_LowLimit_Secounds].GetIntSingleValue(-1800);

            // 認証ヘッダの許容範囲の上限
            this.API_Auth_HighLimit_Secounds = m_INIStore[c_API_Auth_HighLimit_Secounds].GetIntSingleValue(1800);

            // Hook API コンテンツ最大サイズ（MB）
            this.HookAPI_ContentMaximumMB = m_INIStore[c_HookAPI_ContentMaximumMB].GetIntSingleValue(20);

            // 計算　
            this.HookAPI_ContentMaximumBytes = FileControl.GetFileSize(this.HookAPI_ContentMaximumMB, FileControl.SizeUnit.MB);

        }
        #endregion

        #region "API情報 - 定数"
        /// <summary>
        /// コンテンツ最大長
        /// </summary>
        private const string c_API_ContentMaximumMB = "API_ContentMaximumMB";

        /// <summary>
        /// 認証ヘッダの許容範囲の下限
        /// </summary>
        private const string c_API_Auth_LowLimit_Secounds = "API_Auth_LowLimit_Secounds";

        /// <summary>
        /// 認証ヘッダの許容範囲の上限
        /// </summary>
        private const string c_API_Auth_HighLimit_Secounds = "API_Auth_HighLimit_Secounds";

        /// <summary>
        /// Hook API 取得コンテンツ最大長　
        /// </summary>
        private const string c_HookAPI_ContentMaximumMB = "HookAPI_ContentMaximumMB";

        #endregion

        #endregion

        #region "メソッド - DTS情報"

        #region "DTS情報 - 列挙体"

        /// <summary>
        /// 個別のDTSストレージタイプの対向ストレージ種類
        /// </summary>
        public enum DTSStandardStorageTypeCode
        {
            /// <summary>
            /// AmazonS3
            /// </summary>
            AmazonS3 = 100,
        }

        #endregion

        #region "DTS情報 - 公開フィールド"

        /// <summary>
        /// DTS機能を有効とするか
        /// </summary>
        public bool DTS_Enable { get; private set; }

        /// <summary>
        /// ブラウザ操作時のDTSデータダウンロード最大サイズ_MB
        /// </summary>
        public int DTS_MaximumBrowserDownloadSizeMB { get; private set; }

        /// <summary>
        /// ブラウザ操作時のDTSデータダウンロード最大サイズ
        /// </summary>
        public long DTS_MaximumBrowserDownloadSize
        {
            get
            {
                // Computed on every read from the MB value in 64-bit arithmetic (the 1024L
                // literals), so large MB values cannot overflow int. With the 500 MB fallback the
                // result is 500 × 1,048,576 = 524,288,000 bytes. When DTS is disabled the MB value
                // is not read, and this returns whatever the MB property holds, which is 0 after a
                // first load.
                return this.DTS_MaximumBrowserDownloadSizeMB * 1024L * 1024L;
            }
        }

        /// <summary>
        /// ブラウザアップロードエラー自動配送時間(h)
        /// </summary>
        public int DTS_UploadError_PendingHours { get; private set; }

        /// <summary>
        /// ブラウザアップロードエラー自動配送再配送時間(h)
        /// </summary>
        public int DTS_UploadError_RestartLimitHours { get; private set; }

        /// <summary>
        /// ダウンロードエラー再配送時間(h)
        /// </summary>
        public int DTS_DownloadError_RestartLimitHours { get; private set; }

        /// <summary>
        /// DTS Standardストレージタイプ
        /// </summary>
        public INICentralValues.DTSStandardStorageTypeCode DTS_Standard_StorageType { get; private set; }
        /// <summary>
        /// 境界間のデータに対するサーバサイド暗号化設定
        /// </summary>
        public bool DTS_Standard_S3ServerSideEncoding { get; private set; }

        /// <summary>
        /// DTS Standard S3アクセスキー
        /// </summary>
        public string DTS_Standard_S3AccessKey { get; private set; }

        /// <summary>
        /// DTS Standard S3シークレットアクセスキー
        /// </summary>
        public string DTS_Standard_S3SecretAccessKey { get; private set; }

        /// <summary>
        /// DTS Standard S3システム識別子
        /// </summary>
        public string DTS_Standard_S3SystemName { get; private set; }

        /// <summary>
        /// DTS Standard AWS情報
        /// </summary>
        public AWSEndpoint DTS_Standard_AWSEndpoint { get; private set; }

        /// <summary>
        /// DTS Standard S3バケット名
        /// </summary>
        public string DTS_Standard_S3BucketName { get; private set; }

        /// <summary>
        /// DTS Backup S3アクセスキー
        /// </summary>
        public string DTS_Backup_S3AccessKey { get; private set; }

        /// <summary>
        /// DTS Backup S3シークレットアクセスキー
        /// </summary>
        public string DTS_Backup_S3SecretAccessKey { get; private set; }

        /// <summary>
        /// DTS Backup S3システム識別子
        /// </summary>
        public string DTS_Backup_S3SystemName { get; private set; }

        /// <summary>
        /// DTS Backup AWS情報
        /// </summary>
        public AWSEndpoint DTS_Backup_AWSEndpoint { get; private set; }

        /// <summary>
        /// DTS Backup S3バケット名
        /// </summary>
        public string DTS_Backup_S3BucketName { get; private set; }

        /// <summary>
        /// DTS Backup S3リトライ回数
        /// </summary>
        public int DTS_Backup_S3RetryCount { get; private set; }

        /// <summary>
        /// DTS Backup S3リトライインターバル時間(ミリ秒)
        /// </summary>
        public int DTS_Backup_S3RetryIntervalMilliseconds { get; private set; }

        /// <summary>
        /// DTSアップロード保管許可日数
        /// </summary>
        public int DTS_Upload_HoldingDays { get; private set; }

        /// <summary>
        /// DTSタイムアウト表示用URL
        /// </summary>
        public string DTS_TimeoutURL { get; private set; }

        /// <summary>
        /// DTS延長金額配列
        /// </summary>
        public INICentralValues_DTS_Extention_Price[] DTS_Extension_Prices { get; private set; }

        /// <summary>
        /// DTS延長金額（ミニマム）
        /// </summary>
        public INICentralValues_DTS_Extention_Price DTS_Extension_Price_Minimum { get; private set; }

        /// <summary>
        /// DTS延長金額（スモール）
        /// </summary>
        public INICentralValues_DTS_Extention_Price DTS_Extension_Price_Small { get; private set; }

        /// <summary>
        /// DTS延長金額（ミディアム）
        /// </summary>
        public INICentralValues_DTS_Extention_Price DTS_Extension_Price_Medium { get; private set; }

        /// <summary>
        /// DTS延長金額（ラージ）
        /// </summary>
        public INICentralValues_DTS_Extention_Price DTS_Extension_Price_Large { get; private set; }
        #endregion

        #region "DTS情報 - メソッド"
        /// <summary>
        /// DTS情報をINIから取得する
        /// </summary>
        private void doLoadDTS()
        {
            // DTS機能を有効とするか
            this.DTS_Enable = m_INIStore[c_DTS_Enable].GetBoolSingleValue(false);
            // With DTS off, the method stops here, so none of the DTS properties below are
            // assigned in this pass. After a first load they hold their type defaults (0, false or
            // null). After a later reload they keep what they held before.
            if (!DTS_Enable)
            {
                return;
            }

            // ブラウザ操作時のDTSデータダウンロード最大サイズ_MB
            this.DTS_MaximumBrowserDownloadSizeMB = m_INIStore[c_DTS_MaximumBrowserDownloadSizeMB].GetIntSingleValue(500);

            // ブラウザアップロードエラー自動配送時間
            this.DTS_UploadError_PendingHours = m_INIStore[c_DTS_UploadError_PendingHours].GetIntSingleValue(8);

            // ブラウザアップロードエラー自動配送再配送時間
            this.DTS_UploadError_RestartLimitHours = m_INIStore[c_DTS_UploadError_RestartLimitHours].GetIntSingleValue(8);

            // ダウンロードエラー再配送時間
            this.DTS_DownloadError_RestartLimitHours = m_INIStore[c_DTS_DownloadError_RestartLimitHours].GetIntSingleValue(8);

            // 標準ストレージタイプ
            this.DTS_Standard_StorageType = (INICentralValues.DTSStandardStorageTypeCode)
                m_INIStore[c_DTS_Standard_StorageType].GetIntSingleValue(Convert.ToInt32(INICentralValues.DTSStandardStorageTypeCode.AmazonS3));

            // 境界間のデータに対するサーバサイド暗号化設定
            this.DTS_Standard_S3ServerSideEncoding = m_INIStore[c_DTS_Standard_S3ServerSideEncoding].GetBoolSingleValue(true);

            // 標準S3API接続情報
            {
                // The credential is one text value that APICredential splits into AccountID and
                // AuthToken. These become the S3 access key and the secret access key.
                string s3ApiCredentialString = m_INIStore[c_DTS_Standard_S3APICredential].GetStringSingleValue(string.Empty);

                // The same text-to-credential step is repeated for the DTS backup, LB4 module,
                // data, message and call credentials and the support credential, each with its own
                // key.
                APICredential credential = new APICredential(s3ApiCredentialString);

                this.DTS_Standard_S3AccessKey = credential.AccountID;

                this.DTS_Standard_S3SecretAccessKey = credential.AuthToken;
            }

            // 標準システム環境名
            this.DTS_Standard_S3SystemName = m_INIStore[c_DTS_Standard_S3SystemName].GetStringSingleValue(AWSEndpoint.SystemName_Tokyo);

            // 標準AWS接続先
            this.DTS_Standard_AWSEndpoint = AWSEndpoint.GetAWSEndpoint(this.DTS_Standard_S3SystemName);

            // 標準バケット名
            this.DTS_Standard_S3BucketName = m_INIStore[c_DTS_Standard_S3BucketName].GetStringSingleValue(string.Empty);

            // バックアップS3API接続情報
            {
                // The backup credential comes from its own key. Together with
                // DTS_Backup_S3SystemName, this lets the backup store use a different account and
                // a different endpoint from the standard store.
                string s3ApiCredentialString = m_INIStore[c_DTS_Backup_S3APICredential].GetStringSingleValue(string.Empty);

                APICredential credential = new APICredential(s3ApiCredentialString);

                this.DTS_Backup_S3AccessKey = credential.AccountID;

                this.DTS_Backup_S3SecretAccessKey = credential.AuthToken;
            }

            // バックアップシステム環境名
            this.DTS_Backup_S3SystemName = m_INIStore[c_DTS_Backup_S3SystemName].GetStringSingleValue(AWSEndpoint.SystemName_Tokyo);

            // バックアップAWS接続先
            this.DTS_Backup_AWSEndpoint = AWSEndpoint.GetAWSEndpoint(this.DTS_Backup_S3SystemName);

            // Backup S3バケット名
            this.DTS_Backup_S3BucketName = m_INIStore[c_DTS_Backup_S3BucketName].GetStringSingleValue(string.Empty);

            // バックアップS3リトライ回数
            this.DTS_Backup_S3RetryCount = m_INIStore[c_DTS_Backup_S3RetryCount].GetIntSingleValue(5);

            // バックアップS3リトライインターバル時間
            this.DTS_Backup_S3RetryIntervalMilliseconds = m_INIStore[c_DTS_Backup_S3RetryIntervalMilliseconds].GetIntSingleValue(500);

            // DTSアップロード保管許可日数
            this.DTS_Upload_HoldingDays = m_INIStore[c_DTS_Upload_HoldingDays].GetIntSingleValue(400);

            // DTSタイムアウト表示用URL
            this.DTS_TimeoutURL = m_INIStore[c_DTS_TimeoutURL].GetStringSingleValue("https://portal.service.example/");

            // DTS延長金額配列
            {
                // The price records either come from the INI or fall back to the built-in set
                // below. Both paths feed the same parsing loop.
                string[] priceCds;

                // 初期化
                if (m_INIStore[c_DTS_Extension_Prices].Params.Length == 0)
                {
                    // Used only when the INI has no price records: four comma-separated records,
                    // each in the form that the INICentralValues_DTS_Extention_Price constructor
                    // parses.
                    priceCds = new string[] {"100,5000,1,50,10,1,200,40",
                                             "200,10000,10,500,100,10,2000,400",
                                             "300,25000,50,2500,512,50,10000,2048",
                                             "400,50000,100,5000,1024,100,20000,4096"};
                }
                else
                {
                    // Configured records replace the built-ins entirely. Params is read a second
                    // time here; the first read served only the length check.
                    priceCds = m_INIStore[c_DTS_Extension_Prices].Params;
                }

                // DTS_Extension_Prices keeps every record in input order, duplicates included,
                // while the four single properties below keep only one record per type.
                this.DTS_Extension_Prices = new INICentralValues_DTS_Extention_Price[priceCds.Length];

                for (int i = 0; i < priceCds.Length; i++)
                {
                    INICentralValues_DTS_Extention_Price price = new INICentralValues_DTS_Extention_Price(priceCds[i]);

                    this.DTS_Extension_Prices[i] = price;

                    // Same slotting as the owner billing attributes: Minimum, Small and Medium are
                    // tested in turn, any other type goes to Large, and a later record of the same
                    // type overwrites an earlier one. Unlike the owner attributes, nothing is
                    // pre-filled, so a type with no record leaves its property unassigned in this
                    // pass.
                    if (price.ExtensionType == INICentralValues_DTS_Extention_Price.ExtensionTypeCode.Minimum)
                    {
                        this.DTS_Extension_Price_Minimum = price;
                    }
                    else if (price.ExtensionType == INICentralValues_DTS_Extention_Price.ExtensionTypeCode.Small)
                    {
                        this.DTS_Extension_Price_Small = price;
                    }
                    else if (price.ExtensionType == INICentralValues_DTS_Extention_Price.ExtensionTypeCode.Medium)
                    {
                        this.DTS_Extension_Price_Medium = price;
                    }
                    else
                    {
                        // The fallback branch also catches types outside the four named ones, so
                        // such a record can take the Large slot.
                        this.DTS_Extension_Price_Large = price;
                    }
                }
            }
        }
        #endregion

        #region "DTS情報 - 定数"

        /// <summary>
        /// DTS機能を有効とするか
        /// </summary>
        private const string c_DTS_Enable = "DTS_Enable";

        /// <summary>
        /// ブラウザ操作時のDTSデータダウンロード最大サイズ_MB
        /// </summary>
        private const string c_DTS_MaximumBrowserDownloadSizeMB = "DTS_MaximumBrowserDownloadSizeMB";

        /// <summary>
        /// ブラウザアップロードエラー自動配送時間
        /// </summary>
        private const string c_DTS_UploadError_PendingHours = "DTS_UploadError_PendingHours";

        /// <summary>
        /// ブラウザアップロードエラー自動配送再配送時間
        /// </summary>
        private const string c_DTS_UploadError_RestartLimitHours = "DTS_UploadError_RestartLimitHours";

        /// <summary>
        /// ダウンロードエラー再配送時間
        /// </summary>
        private const string c_DTS_DownloadError_RestartLimitHours = "DTS_DownloadError_RestartLimitHours";

        /// <summary>
        /// DTS Standardストレージタイプ
        /// </summary>
        private const string c_DTS_Standard_StorageType = "DTS_Standard_StorageType";

        /// <summary>
        /// 境界間のデータに対するサーバサイド暗号化設定
        /// </summary>
        private const string c_DTS_Standard_S3ServerSideEncoding = "DTS_Standard_S3ServerSideEncoding";

        /// <summary>
        /// DTS Standard S3API接続情報
        /// </summary>
        private const string c_DTS_Standard_S3APICredential = "DTS_Standard_S3APICredential";

        /// <summary>
        /// DTS Standardシステム識別子
        /// </summary>
        private const string c_DTS_Standard_S3SystemName = "DTS_Standard_S3SystemName";

        /// <summary>
        /// DTS Standard S3バケット名
        /// </summary>
        private const string c_DTS_Standard_S3BucketName = "DTS_Standard_S3BucketName";

        /// <summary>
        /// DTS Backup S3API接続情報
        /// </summary>
        private const string c_DTS_Backup_S3APICredential = "DTS_Backup_S3APICredential";

        /// <summary>
        /// DTS Backupシステム識別子
        /// </summary>
        private const string c_DTS_Backup_S3SystemName = "DTS_Backup_S3SystemName";

        /// <summary>
        /// DTS Backup S3バケット名
        /// </summary>
        private const string c_DTS_Backup_S3BucketName = "DTS_Backup_S3BucketName";

        /// <summary>
        /// DTS Backup S3リトライ回数
        /// </summary>
        private const string c_DTS_Backup_S3RetryCount = "DTS_Backup_S3RetryCount";

        /// <summary>
        /// DTS Backup S3リトライインターバル時間
        /// </summary>
        private const string c_DTS_Backup_S3RetryIntervalMilliseconds = "DTS_Backup_S3RetryIntervalMilliseconds";

        /// <summary>
        /// DTSアップロード保管許可日数
        /// </summary>
        private const string c_DTS_Upload_HoldingDays = "DTS_Upload_HoldingDays";

        /// <summary>
        /// DTSタイムアウト表示用URL
        /// </summary>
        private const string c_DTS_TimeoutURL = "DTS_TimeoutURL";

        /// <summary>
        /// DTS延長金額配列
        /// </summary>
        private const string c_DTS_Extension_Prices = "DTS_Extension_Prices";
        #endregion

        #endregion

        #region "メソッド - カレンダー情報"

        #region "カレンダー情報 - 公開フィールド"
        /// <summary>
        /// カレンダー年レンジ下限
        /// </summary>
        public int Calendar_YearRange_Low { get; private set; }

        /// <summary>
        /// カレンダー年レンジ上限
        /// </summary>
        public int Calendar_YearRange_High { get; private set; }
        #endregion
        #region "カレンダー情報 - メソッド"
        /// <summary>
        /// カレンダー情報をINIから取得する
        /// </summary>
        private void doLoadCalendar()
        {
            // カレンダー年レンジ下限
            this.Calendar_YearRange_Low = m_INIStore[c_Calendar_YearRange_Low].GetIntSingleValue(0);

            // カレンダー年レンジ上限
            this.Calendar_YearRange_High = m_INIStore[c_Calendar_YearRange_High].GetIntSingleValue(10);
        }
        #endregion

        #region "カレンダー情報 - 定数"
        /// <summary>
        /// カレンダー年レンジ下限
        /// </summary>
        private const string c_Calendar_YearRange_Low = "Calendar_YearRange_Low";

        /// <summary>
        /// カレンダー年レンジ上限
        /// </summary>
        private const string c_Calendar_YearRange_High = "Calendar_YearRange_High";
        #endregion

        #endregion

        #region "メソッド - LB4情報"

        #region "LB4情報 - 公開フィールド"
        /// <summary>
        /// LB4を有効とするか
        /// </summary>
        public bool LB4_Enable { get; private set; }

        /// <summary>
        /// コンテンツ最大サイズ
        /// </summary>
        public int LB4_ContentMaximumMB { get; private set; }

        /// <summary>
        /// コンテンツ最大サイズ(byte)
        /// </summary>
        public long LB4_ContentMaximumBytes { get; private set; }

        /// <summary>
        /// タスクインスタンスに記録するステップ数
        /// </summary>
        public int LB4_StepCountInTask { get; private set; }

        /// <summary>
        /// タスクインスタンスに記録するスケジューラ数
        /// </summary>
        public int LB4_ScheduleCountInTask { get; private set; }

        /// <summary>
        /// タスクインスタンスの保存日数
        /// </summary>
        public int LB4_TaskInstanceKeepDays { get; private set; }

        /// <summary>
        /// データベースメッセージフィールド長
        /// </summary>
        public int LB4_Message_DBMaximumLength { get; private set; }

        /// <summary>
        /// メッセージ断片化サイズ(KB)
        /// </summary>
        public int LB4_Message_PieceSizeKB { get; private set; }
        /// <summary>
        /// メッセージ断片化サイズ(byte)
        /// </summary>
        public int LB4_Message_PieceSizeByte { get; private set; }

        /// <summary>
        /// LB4モジュール S3アクセスキー
        /// </summary>
        public string LB4_Module_S3AccessKey { get; private set; }

        /// <summary>
        /// LB4モジュール S3シークレットアクセスキー
        /// </summary>
        public string LB4_Module_S3SecretAccessKey { get; private set; }

        /// <summary>
        /// LB4モジュール 　AWS情報
        /// </summary>
        public AWSEndpoint LB4_Module_AWSEndpoint { get; private set; }

        /// <summary>
        /// LB4モジュール S3バケット名
        /// </summary>
        public string LB4_Module_S3BucketName { get; private set; }

        /// <summary>
        /// LB4データ S3アクセスキー
        /// </summary>
        public string LB4_Data_S3AccessKey { get; private set; }

        /// <summary>
        /// LB4データ S3シークレットアクセスキー
        /// </summary>
        public string LB4_Data_S3SecretAccessKey { get; private set; }

        /// <summary>
        /// LB4データ　AWS情報
        /// </summary>
        public AWSEndpoint LB4_Data_AWSEndpoint { get; private set; }

        /// <summary>
        /// LB4データ S3バケット名
        /// </summary>
        public string LB4_Data_S3BucketName { get; private set; }

        /// <summary>
        /// LB4メッセージ S3アクセスキー
        /// </summary>
        public string LB4_Message_S3AccessKey { get; private set; }

        /// <summary>
        /// LB4メッセージ S3シークレットアクセスキー
        /// </summary>
        public string LB4_Message_S3SecretAccessKey { get; private set; }

        /// <summary>
        /// LB4メッセージ AWS情報
        /// </summary>
        public AWSEndpoint LB4_Message_AWSEndpoint { get; private set; }

        /// <summary>
        /// LB4メッセージ S3バケット名
        /// </summary>
        public string LB4_Message_S3BucketName { get; private set; }

        /// <summary>
        /// LB4コール認証ID
        /// </summary>
        public string LB4_CallAPI_AccessID { get; private set; }

        /// <summary>
        /// LB4コール認証パスワード
        /// </summary>
        public string LB4_CallAPI_Password { get; private set; }

        /// <summary>
        /// LB4サーバFQDN
        /// </summary>
        public string LB4_CallAPI_FQDN { get; private set; }

        /// <summary>
        /// LB4ポート
        /// </summary>
        public int LB4_CallAPI_Port { get; private set; }

        /// <summary>
        /// 本文分割サイズ
        /// </summary>
        public int LB4_BodySeparateLength { get; private set; }

        /// <summary>
        /// タスク定義API URL
        /// </summary>
        public string LB4_DefineURL { get; private set; }

        /// <summary>
        /// タスクインスタンスAPI URL
        /// </summary>
        public string LB4_InstanceURL { get; private set; }

        /// <summary>
        /// 【注意】　本値の意味合いは「同一タスク_タスク終了～タスク開始」に設定する維持時間(secs)
        ///           但し、終了～開始ではタスクインスタンスキー値がどちらも同じになるため、実装上は「終了～終了」時間となる
        /// 同一タスクのリトライ時、再ロード抑止時間(secs)
        /// </summary>
        public int LB4_SameTaskRetryIntervalSeconds { get; private set; }

        /// <summary>
        /// タスク ステップ抑止時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        public int LB4_Default_Task_PauseSettingTimeMinutes { get; private set; }

        /// <summary>
        /// ステップ 実施遅延時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        public int LB4_Default_Step_StartPendingTimeMinutes { get; private set; }

        /// <summary>
        /// ステップ 1回目待機タイムアウト時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        public int LB4_Default_Step_WaitingTimeoutMinutes_1st { get; private set; }

        /// <summary>
        /// ステップ 2回目以降待機タイムアウト時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        public int LB4_Default_Step_WaitingTimeoutMinutes_Repeat { get; private set; }

        /// <summary>
        /// ステップ 1回目実行タイムアウト時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        public int LB4_Default_Step_RunningTimeoutMinutes_1st { get; private set; }

        /// <summary>
        /// ステップ 2回目以降実行タイムアウト時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        public int LB4_Default_Step_RunningTimeoutMinutes_Repeat { get; private set; }

        /// <summary>
        /// スケジュールされる時刻備考
        /// </summary>
        public string LB4_Schedule_Remarks { get; private set; }

        /// <summary>
        /// Linuxサポートフラグ
        /// </summary>
        public bool LB4_Linux_Support { get; private set; }

        /// <summary>
        /// 受領IF遅延処理　新S3モジュールバージョンを削除までの時間
        /// </summary>
        public int LB4_Remove_NewS3ModuleVersion_Hours { get; private set; }

        /// <summary>
        /// 受領IF遅延処理　S3モジュールバージョンを削除実施間隔
        /// </summary>
        public int LB4_Remove_S3ModuleVersion_Interval_Hours { get; private set; }

        /// <summary>
        /// 受領IF遅延処理　タスクインスタンスを削除するまでの日数
        /// </summary>
        public int LB4_Remove_Instance_Days { get; private set; }

        /// <summary>
        /// 受領IF遅延処理　転送データを削除するまでの日数
        /// </summary>
        public int LB4_Remove_TransportData_Days { get; private set; }

        /// <summary>
        /// 受領IF遅延処理　LB4データ再処理 リトライ継続日数
        /// </summary>
        public int LB4_Retry_Limit_Days { get; private set; }

        /// <summary>
        /// 受領IF遅延処理　タスクの待ちタイムアウト最大件数(１回のLB4呼出あたり）
        /// </summary>
        public int LB4_Timeout_MaximumCount_Waiting { get; private set; }

        /// <summary>
        /// 受領IF遅延処理　タスクの稼働タイムアウト最大件数(１回のLB4呼出あたり）
        /// </summary>
        public int LB4_Timeout_MaximumCount_Running { get; private set; }

        /// <summary>
        /// CenterAgent 接続オーナのデータダウンロード最大サイズ(MB)
        /// </summary>
        public int LB4_CenterAgent_DataDownloadMaximumZIPFileSizeMB { get; private set; }

        /// <summary>
        /// CenterAgent 接続オーナのデータダウンロード最大サイズ(byte)
        /// </summary>
        public long LB4_CenterAgent_DataDownloadMaximumZIPFileSize { get; private set; }

        /// <summary>
        /// CenterAgent 接続オーナのデータ解凍してダウンロードの解凍後最大サイズ(MB)
        /// </summary>
        public int LB4_CenterAgent_DataDownloadMaximumTotalExtractedFileSizeMB { get; private set; }

        /// <summary>
        /// CenterAgent 接続オーナのデータ解凍してダウンロードの解凍後最大サイズ(byte)
        /// </summary>
        public long LB4_CenterAgent_DataDownloadMaximumTotalExtractedFileSize { get; private set; }

        /// <summary>
        /// CenterAgent 接続オーナ同時に実行する最大数
        /// </summary>
        public int LB4_CenterAgent_OwnerMaximumRunCount { get; private set; }

        /// <summary>
        /// LB4 請求 プラン変更対応を有効にするか
        /// </summary>
        public bool LB4_TaskBilling_ChangePlan { get; private set; }

        /// <summary>
        /// LB4 請求 Type2対応を有効にするか
        /// </summary>
        public bool LB4_TaskBilling_Type2 { get; private set; }

        /// <summary>
        /// LB4 定時スケジューラExecuterTaskDefine LB4Taskコード
        /// </summary>
        public string LB4_TaskSchedule_Daily_TaskCD { get; private set; }

        /// <summary>
        /// LB4 定時スケジューラ起動間隔（分）
        /// </summary>
        public int LB4_TaskSchedule_Daily_CheckIntervalMinutes { get; private set; }

        /// <summary>
        /// LB4 随時スケジューラExecuterTaskDefine LB4Taskコード
        /// </summary>
        public string LB4_TaskSchedule_OnDemand_TaskCD { get; private set; }

        /// <summary>
        /// LB4 随時スケジューラExecuterTaskDefine起動オプション
        /// </summary>
        public string LB4_TaskSchedule_OnDemand_Arguments { get; private set; }

        /// <summary>
        /// LB4 同一タスクの二重起動抑止時間（秒）_定時と随時の前後タスク用備考
        /// </summary>
        public string LB4_TaskSchedule_Remarks1 { get; private set; }

        /// <summary>
        /// LB4 同一タスクの（バックログなど）二重起動抑止時間（秒）_定時と随時の前後タスク用備考
        /// </summary>
        public string LB4_TaskSchedule_Remarks2 { get; private set; }

        #endregion

        #region "LB4情報 - メソッド"
        /// <summary>
        /// LB4情報をINIから取得する
        /// </summary>
        private void doLoadLB4()
        {
            // LB4を有効とするか
            this.LB4_Enable = m_INIStore[c_LB4_Enable].GetBoolSingleValue(false);
            // With LB4 off, the method returns before any LB4 credential or endpoint is read. The
            // endpoint checks below therefore cannot throw, and the LB4 properties keep their
            // earlier or default values.
            if (!LB4_Enable)
            {
                return;
            }

            // コンテンツ最大サイズ（MB）
            this.LB4_ContentMaximumMB = m_INIStore[c_LB4_ContentMaximumMB].GetIntSingleValue(20);

            // 計算
            this.LB4_ContentMaximumBytes = FileControl.GetFileSize(this.LB4_ContentMaximumMB, FileControl.SizeUnit.MB);

            // タスクインスタンスに記録するステップ数
            this.LB4_StepCountInTask = m_INIStore[c_LB4_StepCountInTask].GetIntSingleValue(128);

            // タスクインスタンスに記録するスケジューラ数
            this.LB4_ScheduleCountInTask = m_INIStore[c_LB4_ScheduleCountInTask].GetIntSingleValue(15);

            // タスクインスタンスの保存日数
            this.LB4_TaskInstanceKeepDays = m_INIStore[c_LB4_TaskInstanceKeepDays].GetIntSingleValue(60);

            // データベースメッセージフィールド長(文字列)
            this.LB4_Message_DBMaximumLength = m_INIStore[c_LB4_Message_DBMaximumLength].GetIntSingleValue(2000);

            // メッセージ断片化サイズ
            this.LB4_Message_PieceSizeKB = m_INIStore[c_LB4_Message_PieceSizeKB].GetIntSingleValue(1024);

            // メッセージ断片化サイズ（byte）
            this.LB4_Message_PieceSizeByte = this.LB4_Message_PieceSizeKB * 1024;

            // LB4モジュール S3API接続情報
            {
                // The LB4 module, data and message stores each read their own credential, system
                // name and bucket, in that order. Module values are therefore assigned before a
                // data or message check can throw.
                string s3ApiCredentialString = m_INIStore[c_LB4_Module_S3APICredential].GetStringSingleValue(string.Empty);
                APICredential credential = new APICredential(s3ApiCredentialString);

                this.LB4_Module_S3AccessKey = credential.AccountID;
                this.LB4_Module_S3SecretAccessKey = credential.AuthToken;
            }

            // LB4モジュール AWS接続先
            this.LB4_Module_AWSEndpoint = AWSEndpoint.GetAWSEndpoint(m_INIStore[c_LB4_Module_S3SystemName].GetStringSingleValue(AWSEndpoint.SystemName_Tokyo));
            // If GetAWSEndpoint returns null for the configured or fallback system name, loading
            // stops with a UserException that names the key. Every later property in this method,
            // and all of the remaining doLoad sections, are left unchanged.
            if( this.LB4_Module_AWSEndpoint == null)
            {
                throw new UserException("Invalid LB4_Module_S3SystemName");
            }

            // LB4モジュール S3バケット名
            this.LB4_Module_S3BucketName = m_INIStore[c_LB4_Module_S3BucketName].GetStringSingleValue(string.Empty);

            
            // LB4データ S3API接続情報
            {
                string s3ApiCredentialString = m_INIStore[c_LB4_Data_S3APICredential].GetStringSingleValue(string.Empty);
                APICredential credential = new APICredential(s3ApiCredentialString);

                this.LB4_Data_S3AccessKey = credential.AccountID;
                this.LB4_Data_S3SecretAccessKey = credential.AuthToken;
            }

            // LB4データ AWS接続先
            this.LB4_Data_AWSEndpoint = AWSEndpoint.GetAWSEndpoint(m_INIStore[c_LB4_Data_S3SystemName].GetStringSingleValue(AWSEndpoint.SystemName_Tokyo));
            // The same null check for the data store's system name. By the time this can throw,
            // the module endpoint and bucket are already assigned.
            if (this.LB4_Data_AWSEndpoint == null)
            {
                throw new UserException("Invalid LB4_Data_S3SystemName");
            }

            // LB4データ S3バケット名
            this.LB4_Data_S3BucketName = m_INIStore[c_LB4_Data_S3BucketName].GetStringSingleValue(string.Empty);


            // LB4メッセージ S3API接続情報
            {
                string s3ApiCredentialString = m_INIStore[c_LB4_Message_S3APICredential].GetStringSingleValue(string.Empty);
                APICredential credential = new APICredential(s3ApiCredentialString);

                this.LB4_Message_S3AccessKey = credential.AccountID;
                this.LB4_Message_S3SecretAccessKey = credential.AuthToken;
            }

            // LB4メッセージ AWS接続先
            this.LB4_Message_AWSEndpoint = AWSEndpoint.GetAWSEndpoint(m_INIStore[c_LB4_Message_S3SystemName].GetStringSingleValue(AWSEndpoint.SystemName_Tokyo));
            // The same check for the message store. This is the last point in doLoadLB4 that
            // throws; everything after it is a plain read with a fallback.
            if (this.LB4_Message_AWSEndpoint == null)
            {
                throw new UserException("Invalid LB4_Message_S3SystemName");
            }

            // LB4メッセージ S3バケット名
            this.LB4_Message_S3BucketName = m_INIStore[c_LB4_Message_S3BucketName].GetStringSingleValue(string.Empty);


            // LB4呼出認証ID/パスワード
            {
                // The LB4 call credential uses the same APICredential split: AccountID becomes the
                // access ID and AuthToken the password.
                string apiCredentialString = m_INIStore[c_LB4_CallAPI_APICredential].GetStringSingleValue(string.Empty);

                APICredential credential = new APICredential(apiCredentialString);

                // The ID and password are stored as separate properties; the combined credential
                // text is not kept.
                this.LB4_CallAPI_AccessID = credential.AccountID;

                this.LB4_CallAPI_Password = credential.AuthToken;
            }

            // LB4 FQDN
            this.LB4_CallAPI_FQDN = m_INIStore[c_LB4_CallAPI_FQDN].GetStringSingleValue("127.0.0.1");

            // LB4 ポート
            this.LB4_CallAPI_Port = m_INIStore[c_LB4_CallAPI_Port].GetIntSingleValue(80);

            // 本文分割サイズ
            this.LB4_BodySeparateLength = m_INIStore[c_LB4_BodySeparateLength].GetIntSingleValue(500);

            // タスク定義API URL
            this.LB4_DefineURL = m_INIStore[c_LB4_DefineURL].GetStringSingleValue("http://127.0.0.1/LB4TaskDefineWeb/");

            // タスクインスタンスAPI URL
            this.LB4_InstanceURL = m_INIStore[c_LB4_InstanceURL].GetStringSingleValue("http://127.0.0.1/LB4TaskInstanceWeb/");

            // 同一タスクのリトライ時、再ロード抑止時間（秒）
            this.LB4_SameTaskRetryIntervalSeconds = m_INIStore[c_LB4_SameTaskRetryIntervalSeconds].GetIntSingleValue(300);

            // タスク ステップ抑止時間(デフォルト値)
            this.LB4_Default_Task_PauseSettingTimeMinutes = m_INIStore[c_LB4_Default_Task_PauseSettingTimeMinutes].GetIntSingleValue(60);

            // ステップ 実施遅延時間(デフォルト値)
            this.LB4_Default_Step_StartPendingTimeMinutes = m_INIStore[c_LB4_Default_Step_StartPendingTimeMinutes].GetIntSingleValue(0);

            // ステップ 1回目待機タイムアウト時間(デフォルト値)
            this.LB4_Default_Step_WaitingTimeoutMinutes_1st = m_INIStore[c_LB4_Default_Step_WaitingTimeoutMinuts_1st].GetIntSingleValue(10);

            // ステップ 2回目以降待機タイムアウト時間(デフォルト値)
            this.LB4_Default_Step_WaitingTimeoutMinutes_Repeat = m_INIStore[c_LB4_Default_Step_WaitingTimeoutMinuts_Repeat].GetIntSingleValue(30);

            // ステップ 1回目実行タイムアウト時間(デフォルト値)
            this.LB4_Default_Step_RunningTimeoutMinutes_1st = m_INIStore[c_LB4_Default_Step_RunningTimeoutMinutes_1st].GetIntSingleValue(10);

            // ステップ 2回目以降実行タイムアウト時間(デフォルト値)
            this.LB4_Default_Step_RunningTimeoutMinutes_Repeat = m_INIStore[c_LB4_Default_Step_RunningTimeoutMinutes_Repeat].GetIntSingleValue(30);

            // スケジュールされる時刻備考
            this.LB4_Schedule_Remarks = m_INIStore[c_LB4_Schedule_Remarks].GetStringSingleValue("スケジューラは毎日15:00以降に起動実施され、翌日分をスケジュールします");

            // Linuxサポートフラグ
            this.LB4_Linux_Support = m_INIStore[c_LB4_Linux_Support].GetBoolSingleValue(false);

            // 受領IF遅延処理　新S3モジュールバージョンを削除までの時間
            this.LB4_Remove_NewS3ModuleVersion_Hours = m_INIStore[c_LB4_Remove_NewS3ModuleVersion_Hours].GetIntSingleValue(24);

            // 受領IF遅延処理　S3モジュールバージョンを削除実施間隔
            this.LB4_Remove_S3ModuleVersion_Interval_Hours = m_INIStore[c_LB4_Remove_S3ModuleVersion_Interval_Hours].GetIntSingleValue(24);

            // 受領IF遅延処理　タスクインスタンスを削除するまでの日数
            this.LB4_Remove_Instance_Days = m_INIStore[c_LB4_Remove_Instance_Days].GetIntSingleValue(90);

            // 受領IF遅延処理　転送データを削除するまでの日数
            this.LB4_Remove_TransportData_Days = m_INIStore[c_LB4_Remove_TransportData_Days].GetIntSingleValue(12);

            // 受領IF遅延処理　LB4データ再処理　リトライ継続日数
            this.LB4_Retry_Limit_Days = m_INIStore[c_LB4_Retry_Limit_Days].GetIntSingleValue(10);

            // 受領IF遅延処理　タスクの待ちタイムアウト最大件数(１回のLB4呼出あたり）
            this.LB4_Timeout_MaximumCount_Waiting = m_INIStore[c_LB4_Timeout_MaximumCount_Waiting].GetIntSingleValue(10);

            // 受領IF遅延処理　タスクの稼働タイムアウト最大件数(１回のLB4呼出あたり）
            this.LB4_Timeout_MaximumCount_Running = m_INIStore[c_LB4_Timeout_MaximumCount_Running].GetIntSingleValue(10);

            // CenterAgent 接続オーナのデータダウンロード最大サイズ(MB)
            this.LB4_CenterAgent_DataDownloadMaximumZIPFileSizeMB = m_INIStore[c_LB4_CenterAgent_DataDownloadMaximumZIPFileSizeMB].GetIntSingleValue(10);
            // The byte size is derived from the MB value through FileControl.GetFileSize with the
            // MB unit, the same helper used for the API and LB4 content limits. It is stored once
            // per load, unlike DTS_MaximumBrowserDownloadSize, which is recomputed on every read.
            this.LB4_CenterAgent_DataDownloadMaximumZIPFileSize = FileControl.GetFileSize(this.LB4_CenterAgent_DataDownloadMaximumZIPFileSizeMB, FileControl.SizeUnit.MB);

            // CenterAgent 接続オーナのデータ解凍してダウンロードの解凍後最大サイズ(MB)
            this.LB4_CenterAgent_DataDownloadMaximumTotalExtractedFileSizeMB = m_INIStore[c_LB4_CenterAgent_DataDownloadMaximumTotalExtractedFileSizeMB].GetIntSingleValue(10);
            // The same derivation for the extracted-size limit. Both values fall back to 10 MB, so
            // by default the zipped limit and the extracted limit are equal.
            this.LB4_CenterAgent_DataDownloadMaximumTotalExtractedFileSize = FileControl.GetFileSize(this.LB4_CenterAgent_DataDownloadMaximumTotalExtractedFileSizeMB, FileControl.SizeUnit.MB);

            // CenterAgent 接続オーナ同時に実行する最大数
            this.LB4_CenterAgent_OwnerMaximumRunCount = m_INIStore[c_LB4_CenterAgent_OwnerMaximumRunCount].GetIntSingleValue(4);

            // LB4 請求 プラン変更対応を有効にするか
            this.LB4_TaskBilling_ChangePlan = m_INIStore[c_LB4_TaskBilling_ChangePlan].GetBoolSingleValue(true);

            // LB4 請求 Type2対応を有効にするか
            this.LB4_TaskBilling_Type2 = m_INIStore[c_LB4_TaskBilling_Type2].GetBoolSingleValue(true);

            // LB4 定時スケジューラExecuterTaskDefine LB4Taskコード
            this.LB4_TaskSchedule_Daily_TaskCD = m_INIStore[c_LB4_TaskSchedule_Daily_TaskCD].GetStringSingleValue("LB4_TASK_SCHEDULE");

            // LB4 定時スケジューラ起動間隔（分）
            this.LB4_TaskSchedule_Daily_CheckIntervalMinutes = m_INIStore[c_LB4_TaskSchedule_Daily_CheckIntervalMinutes].GetIntSingleValue(30);

            // LB4 随時スケジューラExecuterTaskDefine LB4Taskコード
            this.LB4_TaskSchedule_OnDemand_TaskCD = m_INIStore[c_LB4_TaskSchedule_OnDemand_TaskCD].GetStringSingleValue("LB4_TASK_SCHEDULE_ONDEMAND");

            // LB4 随時スケジューラExecuterTaskDefine起動オプション
            this.LB4_TaskSchedule_OnDemand_Arguments = m_INIStore[c_LB4_TaskSchedule_OnDemand_Arguments].GetStringSingleValue("#ALL:/os %OwnerCD% /ts %TaskCD% /sd %TargetDate% /remove true");

            // LB4 同一タスクの二重起動抑止時間（秒）_定時と随時の前後タスク用備考
            this.LB4_TaskSchedule_Remarks1 = m_INIStore[c_LB4_TaskSchedule_Remarks1].GetStringSingleValue("随時スケジューラは、他のスケジューラが生成したタスクインスタンスを削除し、スケジューリングを実施します");

            // LB4 同一タスクの二重起動抑止時間（秒）_定時と随時の前後タスク用備考
            this.LB4_TaskSchedule_Remarks2 = m_INIStore[c_LB4_TaskSchedule_Remarks2].GetStringSingleValue("定時スケジューラに先駆け、随時スケジューラを起動したとき、定時スケジューラはスケジューリングを実行しません。これにより、随時スケジューラのスケジューリング結果が有効となります");
        }
        #endregion
        #region "LB4情報 - 定数"

        /// <summary>
        /// LB4を有効とするか
        /// </summary>
        private const string c_LB4_Enable = "LB4_Enable";

        /// <summary>
        /// コンテンツ最大サイズ（MB）
        /// </summary>
        private const string c_LB4_ContentMaximumMB = "LB4_ContentMaximumMB";

        /// <summary>
        /// タスクインスタンスに記録するステップ数
        /// </summary>
        private const string c_LB4_StepCountInTask = "LB4_StepCountInTask";

        /// <summary>
        /// タスクインスタンスに記録するスケジューラ数
        /// </summary>
        private const string c_LB4_ScheduleCountInTask = "LB4_ScheduleCountInTask";

        /// <summary>
        /// タスクインスタンスの保存日数
        /// </summary>
        private const string c_LB4_TaskInstanceKeepDays = "LB4_TaskInstanceKeepDays";

        /// <summary>
        /// データベースメッセージフィールド長
        /// </summary>
        private const string c_LB4_Message_DBMaximumLength = "LB4_Message_DBMaximumLength";

        /// <summary>
        /// メッセージ断片化サイズ(KB)
        /// </summary>
        private const string c_LB4_Message_PieceSizeKB = "LB4_Message_PieceSizeKB";

        /// <summary>
        /// LB4モジュール S3API接続情報
        /// </summary>
        private const string c_LB4_Module_S3APICredential = "LB4_Module_S3APICredential";

        /// <summary>
        /// LB4 モジュール AWSシステム識別子
        /// </summary>
        private const string c_LB4_Module_S3SystemName = "LB4_Module_S3SystemName";

        /// <summary>
        /// LB4モジュール S3バケット名
        /// </summary>
        private const string c_LB4_Module_S3BucketName = "LB4_Module_S3BucketName";

        /// <summary>
        /// LB4データ S3API接続情報
        /// </summary>
        private const string c_LB4_Data_S3APICredential = "LB4_Data_S3APICredential";

        /// <summary>
        /// LB4 データ AWSシステム識別子
        /// </summary>
        private const string c_LB4_Data_S3SystemName = "LB4_Data_S3SystemName";

        /// <summary>
        /// LB4データ S3バケット名
        /// </summary>
        private const string c_LB4_Data_S3BucketName = "LB4_Data_S3BucketName";

        /// <summary>
        /// LB4メッセージ S3API接続情報
        /// </summary>
        private const string c_LB4_Message_S3APICredential = "LB4_Message_S3APICredential";

        /// <summary>
        /// LB4 メッセージ AWSシステム識別子
        /// </summary>
        private const string c_LB4_Message_S3SystemName = "LB4_Message_S3SystemName";

        /// <summary>
        /// LB4メッセージ S3バケット名
        /// </summary>
        private const string c_LB4_Message_S3BucketName = "LB4_Message_S3BucketName";

        /// <summary>
        /// LB4コール認証ID/パスワード
        /// </summary>
        private const string c_LB4_CallAPI_APICredential = "LB4_CallAPI_APICredential";

        /// <summary>
        /// LB4サーバFQDN
        /// </summary>
        private const string c_LB4_CallAPI_FQDN = "LB4_CallAPI_FQDN";

        /// <summary>
        /// LB4ポート
        /// </summary>
        private const string c_LB4_CallAPI_Port = "LB4_CallAPI_Port";

        /// <summary>
        /// 本文分割サイズ
        /// </summary>
        private const string c_LB4_BodySeparateLength = "LB4_BodySeparateLength";

        /// <summary>
        /// タスク定義API URL
        /// </summary>
        private const string c_LB4_DefineURL = "LB4_DefineURL";

        /// <summary>
        /// タスクインスタンスAPI URL
        /// </summary>
        private const string c_LB4_InstanceURL = "LB4_InstanceURL";

        /// <summary>
        /// 【注意】　本値の意味合いは「同一タスク_タスク終了～タスク開始」に設定する維持時間(secs)
        ///           但し、終了～開始ではタスクインスタンスキー値がどちらも同じになるため、実装上は「終了～終了」時間となる
        /// 同一タスクのリトライ時、再ロード抑止時間(secs)
        /// </summary>
        private const string c_LB4_SameTaskRetryIntervalSeconds = "LB4_SameTaskRetryIntervalSeconds";

        /// <summary>
        /// タスク ステップ抑止時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        private const string c_LB4_Default_Task_PauseSettingTimeMinutes = "LB4_Default_Task_PauseSettingTimeMinutes";

        /// <summary>
        /// ステップ 実施遅延時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        private const string c_LB4_Default_Step_StartPendingTimeMinutes = "LB4_Default_Step_StartPendingTimeMinutes";

        /// <summary>
        /// ステップ 1回目待機タイムアウト時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        private const string c_LB4_Default_Step_WaitingTimeoutMinuts_1st = "LB4_Default_Step_WaitingTimeoutMinutes_1st";

        /// <summary>
        /// ステップ 2回目以降待機タイムアウト時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        private const string c_LB4_Default_Step_WaitingTimeoutMinuts_Repeat = "LB4_Default_Step_WaitingTimeoutMinutes_Repeat";

        /// <summary>
        /// ステップ 1回目実行タイムアウト時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        private const string c_LB4_Default_Step_RunningTimeoutMinutes_1st = "LB4_Default_Step_RunningTimeoutMinutes_1st";

        /// <summary>
        /// ステップ 2回目以降実行タイムアウト時間(Yamlにて未設定の場合のデフォルト値)
        /// </summary>
        private const string c_LB4_Default_Step_RunningTimeoutMinutes_Repeat = "LB4_Default_Step_RunningTimeoutMinutes_Repeat";

        /// <summary>
        /// スケジュールされる時刻備考
        /// </summary>
        private const string c_LB4_Schedule_Remarks = "LB4_Schedule_Remarks";

        /// <summary>
        /// Linuxサポートフラグ
        /// </summary>
        private const string c_LB4_Linux_Support = "LB4_Linux_Support";

        /// <summary>
        /// 受領IF遅延処理　新S3モジュールバージョンを削除までの時間
        /// </summary>
        private const string c_LB4_Remove_NewS3ModuleVersion_Hours = "LB4_Remove_NewS3ModuleVersion_Hours";

        /// <summary>
        /// 受領IF遅延処理　S3モジュールバージョンを削除実施間隔
        /// </summary>
        private const string c_LB4_Remove_S3ModuleVersion_Interval_Hours = "LB4_Remove_S3ModuleVersion_Interval_Hours";

        /// <summary>
        /// 受領IF遅延処理　タスクインスタンスを削除するまでの日数
        /// </summary>
        private const string c_LB4_Remove_Instance_Days = "LB4_Remove_Instance_Days";

        /// <summary>
        /// 受領IF遅延処理　転送データを削除するまでの日数
        /// </summary>
        private const string c_LB4_Remove_TransportData_Days = "LB4_Remove_TransportData_Days";

        /// <summary>
        /// 受領IF遅延処理　LB4データ再処理 リトライ継続日数
        /// </summary>
        private const string c_LB4_Retry_Limit_Days = "LB4_Retry_Limit_Days";

        /// <summary>
        /// 受領IF遅延処理　タスクの待ちタイムアウト最大件数(１回のLB4呼出あたり）
        /// </summary>
        private const string c_LB4_Timeout_MaximumCount_Waiting = "LB4_Timeout_MaximumCount_Waiting";

        /// <summary>
        /// 受領IF遅延処理　タスクの稼働タイムアウト最大件数(１回のLB4呼出あたり）
        /// </summary>
        private const string c_LB4_Timeout_MaximumCount_Running = "LB4_Timeout_MaximumCount_Running";

        /// <summary>
        /// CenterAgent 接続オーナのデータダウンロード最大サイズ(MB)
        /// </summary>
        private const string c_LB4_CenterAgent_DataDownloadMaximumZIPFileSizeMB = "LB4_CenterAgent_DataDownloadMaximumZIPFileSizeMB";

        /// <summary>
        /// CenterAgent 接続オーナのデータ解凍してダウンロードの解凍後最大サイズ(MB)
        /// </summary>
        private const string c_LB4_CenterAgent_DataDownloadMaximumTotalExtractedFileSizeMB = "LB4_CenterAgent_DataDownloadMaximumTotalExtractedFileSizeMB";

        /// <summary>
        /// CenterAgent 接続オーナ同時に実行する最大数
        /// </summary>
        private const string c_LB4_CenterAgent_OwnerMaximumRunCount = "LB4_CenterAgent_OwnerMaximumRunCount";

        /// <summary>
        /// LB4 請求 プラン変更対応を有効にするか
        /// </summary>
        private const string c_LB4_TaskBilling_ChangePlan = "LB4_TaskBilling_ChangePlan";

        /// <summary>
        /// LB4 請求 Type2対応を有効にするか
        /// </summary>
        private const string c_LB4_TaskBilling_Type2 = "LB4_TaskBilling_Type2";

        /// <summary>
        /// LB4 定時スケジューラExecuterTaskDefine LB4Taskコード
        /// </summary>
        private const string c_LB4_TaskSchedule_Daily_TaskCD = "LB4_TaskSchedule_Daily_TaskCD";

        /// <summary>
        /// LB4 定時スケジューラ起動間隔（分）
        /// </summary>
        private const string c_LB4_TaskSchedule_Daily_CheckIntervalMinutes = "LB4_TaskSchedule_Daily_CheckIntervalMinutes";

        /// <summary>
        /// LB4 随時スケジューラExecuterTaskDefine LB4Taskコード
        /// </summary>
        private const string c_LB4_TaskSchedule_OnDemand_TaskCD = "LB4_TaskSchedule_OnDemand_TaskCD";

        /// <summary>
        /// LB4 随時スケジューラExecuterTaskDefine起動オプション
        /// </summary>
        private const string c_LB4_TaskSchedule_OnDemand_Arguments = "LB4_TaskSchedule_OnDemand_Arguments";

        /// <summary>
        /// LB4 同一タスクの二重起動抑止時間（秒）_定時と随時の前後タスク用備考
        /// </summary>
        private const string c_LB4_TaskSchedule_Remarks1 = "LB4_TaskSchedule_Remarks1";

        /// <summary>
        /// LB4 同一タスクの（バックログなど）二重起動抑止時間（秒）_定時と随時の前後タスク用備考
        /// </summary>
        private const string c_LB4_TaskSchedule_Remarks2 = "LB4_TaskSchedule_Remarks2";

        #endregion

        #endregion

        #region "メソッド - 共通モジュール情報"

        #region "共通モジュール情報 - 公開フィールド"

        /// <summary>
        /// 共通メール送出 「送信元メールアドレス」
        /// </summary>
        public string LB4_C0T_FromMailAddr { get; private set; }

        #endregion

        #region "共通モジュール情報 - メソッド"
        /// <summary>
        /// 共通モジュール情報をINIから取得する
        /// </summary>
        private void doLoadPublicModule()
        {
            // The only value in this section: the common mail module's sender address, read as
            // single-line text with an in-code fallback.
            this.LB4_C0T_FromMailAddr = m_INIStore[c_LB4_C0T_FromMailAddr].GetStringSingleValue("kicker.noreply@service.example");
        }
        #endregion

        #region "共通モジュール情報 - 定数"

        /// <summary>
        /// LB4 共通メール送出 送信元メールアドレス
        /// </summary>
        private const string c_LB4_C0T_FromMailAddr = "LB4_C0T_FromMailAddr";

        #endregion

        #endregion

        #region "メソッド - 認証情報"

        #region "認証情報 - 公開フィールド"
        /// <summary>
        /// AWS 認証IDの最大登録数
        /// </summary>
        public int Credential_AWS_MaxCount { get; private set; }

        /// <summary>
        /// Azure 認証IDの最大登録数
        /// </summary>
        public int Credential_Azure_MaxCount { get; private set; }
        #endregion

        #region "認証情報 - メソッド"
        /// <summary>
        /// 認証情報をINIから取得する
        /// </summary>
        private void doLoadCredential()
        {
            // AWS 認証IDの最大登録数
            this.Credential_AWS_MaxCount = m_INIStore[c_Credential_AWS_MaxCount].GetIntSingleValue(128);

            // Azure 認証IDの最大登録数
            this.Credential_Azure_MaxCount = m_INIStore[c_Credential_Azure_MaxCount].GetIntSingleValue(128);
        }
        #endregion
        #region "認証情報 - 定数"
        /// <summary>
        /// AWS 認証IDの最大登録数
        /// </summary>
        private const string c_Credential_AWS_MaxCount = "Credential_AWS_MaxCount";

        /// <summary>
        /// Azure 認証IDの最大登録数
        /// </summary>
        private const string c_Credential_Azure_MaxCount = "Credential_Azure_MaxCount";

        #endregion

        #endregion

        #region "メソッド - サポートデータ情報"

        #region "サポートデータ情報 - 公開フィールド"

        /// <summary>
        /// アップロードファイル最大サイズMB
        /// </summary>
        public int Support_MaximumUploadSizeMB { get; private set; }
        /// <summary>
        /// アップロードファイル最大サイズ
        /// </summary>
        public long Support_MaximumUploadSize { get { return this.Support_MaximumUploadSizeMB * 1024L * 1024L; } }

        /// <summary>
        /// 依頼 最大件数
        /// </summary>
        public int Support_MaximumRequestCount { get; private set; }

        /// <summary>
        /// サポートデータ 最大タイトル長
        /// </summary>
        public int Support_MaximumTitleLength { get; private set; }

        /// <summary>
        /// サポートデータ 最大コメント長
        /// </summary>
        public int Support_MaximumCommentLength { get; private set; }

        /// <summary>
        /// サポートデータ依頼者のアップロード利用可能日数
        /// </summary>
        public int Support_Accept_Days { get; private set; }

        /// <summary>
        /// サポートデータ依頼者のアップロード利用可能時間(HHMM)
        /// </summary>
        public string Support_Accept_HHMM { get; private set; }

        /// <summary>
        /// サポート S3API接続情報
        /// </summary>
        public string Support_S3APICredential { get; private set; }

        /// <summary>
        /// サポート S3アクセスキー
        /// </summary>
        public string Support_S3AccessKey { get; private set; }

        /// <summary>
        /// サポート S3シークレットアクセスキー
        /// </summary>
        public string Support_S3SecretAccessKey { get; private set; }

        /// <summary>
        /// サポート S3システム識別子
        /// </summary>
        public string Support_S3SystemName { get; private set; }

        /// <summary>
        /// サポート AWS接続先
        /// </summary>
        public AWSEndpoint Support_AWSEndpoint { get; private set; }

        /// <summary>
        /// サポートデータ 制御用 Backup S3バケット名
        /// </summary>
        public string Support_S3BucketName_Control { get; private set; }

        /// <summary>
        /// サポートデータ データ用 Backup S3バケット名
        /// </summary>
        public string Support_S3BucketName_Data { get; private set; }

        /// <summary>
        /// サポートデータ メール送信用 Backup S3バケット名
        /// </summary>
        public string Support_S3BucketName_SendMail { get; private set; }

        /// <summary>
        /// サポートデータ依頼画面 初期コメント
        /// </summary>
        private string Default_Support_Request_Init_Comment
        {
            // Rebuilt on every read with StringBuilder and Environment.NewLine, so its line breaks
            // follow the platform the code runs on. It is used only as the multi-line fallback for
            // Support_Request_Init_Comment.
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("対象サーバのログを収集し、アップロードして下さい。");
                sb.Append(Environment.NewLine);
                
                // Each sentence ends with Environment.NewLine. The double break before the next
                // block leaves a blank line in the rendered text.
                sb.Append("アップロードのコメント欄には解凍パスワードの入力をお願いします。");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);

                sb.Append("ログの収集方法は、以下のURLをご参照下さい。");
                sb.Append(Environment.NewLine);
                // The %Version% token here is one that doLoadSupportData replaces. That happens
                // after the choice between the INI value and this default, so an INI value
                // containing %Version% is substituted as well.
                sb.Append("<<http://www.service.example/download/documents/%Version%_999_App_Bridge_Support.pdf>>");

                // Returns a new string each time; nothing is cached, so the text is rebuilt on
                // every doLoad.
                return sb.ToString();

            }
        }

        /// <summary>
        /// サポートデータ依頼画面 初期コメント
        /// </summary>
        public string Support_Request_Init_Comment { get; private set; }

        /// <summary>
        /// サポートデータ依頼画面 初期Toメールアドレス指定
        /// </summary>
        public bool Support_Request_Init_SelectTo { get; private set; }

        /// <summary>
        /// サポートデータ依頼画面 初期CCにオーナ管理者を追加
        /// </summary>
        public bool Support_Request_Init_AutoCCs { get; private set; }

        /// <summary>
        /// サポートデータ依頼画面 初期BCCのメールアドレスカンマ区切り文字列
        /// </summary>
        public string Support_Request_Init_BCCs { get; private set; }

        /// <summary>
        /// サポートデータ依頼 依頼者用情報 センター通知先
        /// </summary>
        public bool Support_Request_User_CenterNotification { get; private set; }

        /// <summary>
        /// サポートデータ依頼 依頼者用情報 Webログイン
        /// </summary>
        public bool Support_Request_User_WebLogin { get; private set; }

        /// <summary>
        /// サポートデータ依頼 依頼者用情報 確認入力
        /// </summary>
        public bool Support_Request_User_CheckEnter { get; private set; }

        /// <summary>
        /// サポートデータ メール情報 送信元アドレス
        /// </summary>
        public string Support_EMail_FromAddr { get; private set; }

        /// <summary>
        /// サポートデータ メール情報 送信先管理者アドレス
        /// </summary>
        public string Support_EMail_AdminAddr { get; private set; }

        /// <summary>
        /// サポートデータ メール情報 依頼時の件名
        /// </summary>
        public string Support_EMail_Request_Subject { get; private set; }

        /// <summary>
        /// サポートデータ メール情報 依頼時の本文
        /// </summary>
        private string Default_Support_EMail_Request_Body
        {
            // Fallback body for the request mail. Its tokens %OwnerCD%, %Subject%,
            // %RequestInfo_URL% and %RequestComment% are replaced nowhere in this class, so
            // Support_EMail_Request_Body keeps them as written.
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("アップロードチケットが発行されました。");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                // Tokens are wrapped in percent signs on both sides, the same form used in the
                // subjects and in LB4_TaskSchedule_OnDemand_Arguments.
                sb.Append("対象オーナ：%OwnerCD%");
                sb.Append(Environment.NewLine);
                sb.Append("件名：%Subject%");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append("以下のリンクからデータをアップロードして下さい。");
                sb.Append(Environment.NewLine);
                sb.Append("%RequestInfo_URL%");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append("【サポートからのコメント】");
                sb.Append(Environment.NewLine);
                sb.Append("%RequestComment%");

                return sb.ToString();
            }
        }

        /// <summary>
        /// サポートデータ メール情報 依頼時の本文
        /// </summary>
        public string Support_EMail_Request_Body { get; private set; }

        /// <summary>
        /// サポートデータ メール情報 アップロード完了通知時の件名
        /// </summary>
        public string Support_EMail_Response_Subject { get; private set; }

        /// <summary>
        /// サポートデータ メール情報 アップロード完了通知時の本文
        /// </summary>
        private string Default_Support_EMail_Response_Body
        {
            // Fallback body for the upload-complete mail. It has the same layout as the request
            // body, but ends with %UploadComment% instead of %RequestComment%, and that token is
            // also left unreplaced here.
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("アップロードチケットにデータがアップロードされました。");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append("対象オーナ：%OwnerCD%");
                sb.Append(Environment.NewLine);
                sb.Append("件名：%Subject%");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append("以下のリンクからデータをダウンロードして下さい。");
                sb.Append(Environment.NewLine);
                sb.Append("%RequestInfo_URL%");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append("【アップロードコメント】");
                sb.Append(Environment.NewLine);
                sb.Append("%UploadComment%");

                // Like the other default texts, this is built from scratch on each read and passed
                // only as a multi-line fallback.
                return sb.ToString();
            }
        }
        /// <summary>
        /// サポートデータ メール情報 アップロード完了通知時の本文
        /// </summary>
        public string Support_EMail_Response_Body { get; private set; }

        /// <summary>
        /// サポートデータ メール情報 依頼情報URLの先頭部分
        /// </summary>
        public string Support_RequestInfo_URL_Prefix { get; private set; }

        /// <summary>
        /// サポートデータ メール送信日時
        /// </summary>
        public int Support_SendMail_LimitHours { get; private set; }

        #endregion
        #region "サポートデータ情報 - メソッド"
        /// <summary>
        /// サポートデータ情報をINIから取得する
        /// </summary>
        private void doLoadSupportData()
        {
            // The upload limit is stored in MB only. Support_MaximumUploadSize derives bytes on
            // each read in 64-bit arithmetic: the 25 MB fallback gives 25 × 1,048,576 = 26,214,400
            // bytes.
            this.Support_MaximumUploadSizeMB = m_INIStore[c_Support_MaximumUploadSizeMB].GetIntSingleValue(25);

            // Counts and lengths are plain integers with in-code fallbacks. This method applies no
            // range check of its own, so a zero or negative value handed back by the store is
            // kept.
            this.Support_MaximumRequestCount = m_INIStore[c_Support_MaximumRequestCount].GetIntSingleValue(10);

            this.Support_MaximumTitleLength = m_INIStore[c_Support_MaximumTitleLength].GetIntSingleValue(128);

            this.Support_MaximumCommentLength = m_INIStore[c_Support_MaximumCommentLength].GetIntSingleValue(1024);

            // Support_Accept_Days and Support_Accept_HHMM both feed GetUploadLimitTime. The HHMM
            // value stays text, because it is appended to a date string there; the '0900' fallback
            // shows the four-digit form.
            this.Support_Accept_Days = m_INIStore[c_Support_Accept_Days].GetIntSingleValue(10);

            this.Support_Accept_HHMM = m_INIStore[c_Support_Accept_HHMM].GetStringSingleValue("0900");

            // Unlike the other sections, the raw credential text is also kept in a public
            // property, alongside the split key and secret.
            this.Support_S3APICredential = m_INIStore[c_Support_S3APICredential].GetStringSingleValue(string.Empty);

            // Split into access key and secret in the same way as the DTS and LB4 credentials.
            APICredential credential = new APICredential(this.Support_S3APICredential);
            this.Support_S3AccessKey = credential.AccountID;
            this.Support_S3SecretAccessKey = credential.AuthToken;

            // サポートS3システム識別子
            this.Support_S3SystemName = m_INIStore[c_Support_S3SystemName].GetStringSingleValue(AWSEndpoint.SystemName_Tokyo);

            // AWS接続先
            this.Support_AWSEndpoint = AWSEndpoint.GetAWSEndpoint(this.Support_S3SystemName);

            // Three separate bucket names, for control, data and mail-sending objects, each read
            // from its own key.
            this.Support_S3BucketName_Control = m_INIStore[c_Support_S3BucketName_Control].GetStringSingleValue(string.Empty);

            // Each bucket name is stored as read; nothing here checks that it resolves against
            // Support_AWSEndpoint.
            this.Support_S3BucketName_Data = m_INIStore[c_Support_S3BucketName_Data].GetStringSingleValue(string.Empty);

            this.Support_S3BucketName_SendMail = m_INIStore[c_Support_S3BucketName_SendMail].GetStringSingleValue(string.Empty);

            // 置換対象文字列をKey、置換する文字列をValueへ設定する
            Dictionary<string, string> replases = new Dictionary<string, string>();
            // The replacement map holds one pair. Only %Version% is substituted, and only in the
            // initial request comment, using the fixed short version string.
            replases.Add("%Version%", lorrevia.com.UCS.Common.Version.VersionFixShortString);

            // 文字列置換を実施する
            this.Support_Request_Init_Comment = ConvertMethod.StringReplaceEx(m_INIStore[c_Support_Request_Init_Comment].GetStringMultiLineValue(this.Default_Support_Request_Init_Comment), replases, true);
            // The Init_ flags and the BCC text preset the request screen. Each is read with an
            // in-code fallback and stored without further processing.
            this.Support_Request_Init_SelectTo = m_INIStore[c_Support_Request_Init_SelectTo].GetBoolSingleValue(true);
            this.Support_Request_Init_AutoCCs = m_INIStore[c_Support_Request_Init_AutoCCs].GetBoolSingleValue(true);
            // The BCC value is kept as one comma-separated string; this class does not split it
            // into individual addresses.
            this.Support_Request_Init_BCCs = m_INIStore[c_Support_Request_Init_BCCs].GetStringSingleValue("info@service.example");
            // The three User_ flags are independent booleans, each falling back to true.
            this.Support_Request_User_CenterNotification = m_INIStore[c_Support_Request_User_CenterNotification].GetBoolSingleValue(true);
            this.Support_Request_User_WebLogin = m_INIStore[c_Support_Request_User_WebLogin].GetBoolSingleValue(true);
            this.Support_Request_User_CheckEnter = m_INIStore[c_Support_Request_User_CheckEnter].GetBoolSingleValue(true);
            // The sender and admin addresses are separate keys with the same fallback, so they can
            // be changed independently.
            this.Support_EMail_FromAddr = m_INIStore[c_Support_EMail_FromAddr].GetStringSingleValue("info@service.example");
            this.Support_EMail_AdminAddr = m_INIStore[c_Support_EMail_AdminAddr].GetStringSingleValue("info@service.example");
            // Subjects are read as single-line values and bodies with GetStringMultiLineValue, so
            // only the bodies can span lines. %OwnerCD% and %Subject% stay unreplaced in the
            // subjects.
            this.Support_EMail_Request_Subject = m_INIStore[c_Support_EMail_Request_Subject].GetStringSingleValue("App Bridge Support - Upload Request [%OwnerCD%] %Subject%");
            // The default-body property builds the fallback text each time this line runs. A body
            // taken from the INI keeps its placeholders exactly as the INI gives them.
            this.Support_EMail_Request_Body = m_INIStore[c_Support_EMail_Request_Body].GetStringMultiLineValue(this.Default_Support_EMail_Request_Body);
            this.Support_EMail_Response_Subject = m_INIStore[c_Support_EMail_Response_Subject].GetStringSingleValue("App Bridge Support - Upload Complete [%OwnerCD%] %Subject%");
            this.Support_EMail_Response_Body = m_INIStore[c_Support_EMail_Response_Body].GetStringMultiLineValue(this.Default_Support_EMail_Response_Body);
            // The URL prefix is stored as its own value; the bodies' %RequestInfo_URL% token is
            // not filled from it in this class.
            this.Support_RequestInfo_URL_Prefix = m_INIStore[c_Support_RequestInfo_URL_Prefix].GetStringSingleValue("https://portal.service.example");
            // An hour count with no derived companion, unlike the size settings.
            this.Support_SendMail_LimitHours = m_INIStore[c_Support_SendMail_LimitHours].GetIntSingleValue(12);
        }

        /// <summary>
        /// Computes an upload deadline. The request moment is moved forward by Support_Accept_Days
        /// whole days, then rebuilt from its local date text joined with the Support_Accept_HHMM
        /// text. Any time of day in the request is not carried over. With the fallbacks, a request
        /// on any day gives that date plus 10 days at 0900.
        /// </summary>
        public UTCDateTime GetUploadLimitTime(UTCDateTime inRequestTime)
        {
            // サーバから配布されたサーバ時刻を基に 0000にしたデータから日数を加算した後、該当日を起点に 0900を基準日とする。
            DateTime limitTime = inRequestTime.DateTime.AddDays(this.Support_Accept_Days);
            // The inner UTCDateTime wraps the shifted DateTime only to get SaveLocalDate. The
            // outer one parses the joined date and HHMM text, with the true flag passed as its
            // constructor defines it.
            return new UTCDateTime(new UTCDateTime(limitTime).SaveLocalDate + this.Support_Accept_HHMM, true);
        }

        #endregion
        #region "サポートデータ情報 - 定数"
        /// <summary>
        /// アップロードファイル最大サイズ
        /// </summary>
        private const string c_Support_MaximumUploadSizeMB = "Support_MaximumUploadSizeMB";

        /// <summary>
        /// 依頼 最大件数
        /// </summary>
        private const string c_Support_MaximumRequestCount = "Support_MaximumRequestCount";

        /// <summary>
        /// サポートデータ 最大タイトル長
        /// </summary>
        private const string c_Support_MaximumTitleLength = "Support_MaximumTitleLength";

        /// <summary>
        /// サポートデータ 最大コメント長
        /// </summary>
        private const string c_Support_MaximumCommentLength = "Support_MaximumCommentLength";

        /// <summary>
        /// サポートデータ依頼者のアップロード利用可能日数
        /// </summary>
        private const string c_Support_Accept_Days = "Support_Accept_Days";

        /// <summary>
        /// サポートデータ依頼者のアップロード利用可能時間(HHMM)
        /// </summary>
        private const string c_Support_Accept_HHMM = "Support_Accept_HHMM";

        /// <summary>
        /// サポート S3API接続情報
        /// </summary>
        private const string c_Support_S3APICredential = "Support_S3APICredential";

        /// <summary>
        /// サポート S3システム識別子
        /// </summary>
        private const string c_Support_S3SystemName = "Support_S3SystemName";

        /// <summary>
        /// サポートデータ 制御用 Backup S3バケット名
        /// </summary>
        private const string c_Support_S3BucketName_Control = "Support_S3BucketName_Control";

        /// <summary>
        /// サポートデータ データ用 Backup S3バケット名
        /// </summary>
        private const string c_Support_S3BucketName_Data = "Support_S3BucketName_Data";

        /// <summary>
        /// サポートデータ メール送信用 Backup S3バケット名
        /// </summary>
        private const string c_Support_S3BucketName_SendMail = "Support_S3BucketName_SendMail";

        /// <summary>
        /// サポートデータ依頼画面 初期コメント
        /// </summary>
        private const string c_Support_Request_Init_Comment = "Support_Request_Init_Comment";

        /// <summary>
        /// サポートデータ依頼画面 初期Toメールアドレス指定
        /// </summary>
        private const string c_Support_Request_Init_SelectTo = "Support_Request_Init_SelectTo";

        /// <summary>
        /// サポートデータ依頼画面 初期CCにオーナ管理者を追加
        /// </summary>
        private const string c_Support_Request_Init_AutoCCs = "Support_Request_Init_AutoCCs";

        /// <summary>
        /// サポートデータ依頼画面 初期BCCのメールアドレスカンマ区切り文字列
        /// </summary>
        private const string c_Support_Request_Init_BCCs = "Support_Request_Init_BCCs";

        /// <summary>
        /// サポートデータ依頼 依頼者用情報 センター通知先
        /// </summary>
        private const string c_Support_Request_User_CenterNotification = "Support_Request_User_CenterNotification";

        /// <summary>
        /// サポートデータ依頼 依頼者用情報 Webログイン
        /// </summary>
        private const string c_Support_Request_User_WebLogin = "Support_Request_User_WebLogin";

        /// <summary>
        /// サポートデータ依頼 依頼者用情報 確認入力
        /// </summary>
        private const string c_Support_Request_User_CheckEnter = "Support_Request_User_CheckEnter";

        /// <summary>
        /// サポートデータ メール情報 送信元アドレス
        /// </summary>
        private const string c_Support_EMail_FromAddr = "Support_EMail_FromAddr";

        /// <summary>
        /// サポートデータ メール情報 送信先管理者アドレス
        /// </summary>
        private const string c_Support_EMail_AdminAddr = "Support_EMail_AdminAddr";

        /// <summary>
        /// サポートデータ メール情報 依頼時の件名
        /// </summary>
        private const string c_Support_EMail_Request_Subject = "Support_EMail_Request_Subject";

        /// <summary>
        /// サポートデータ メール情報 依頼時の本文
        /// </summary>
        private const string c_Support_EMail_Request_Body = "Support_EMail_Request_Body";

        /// <summary>
        /// サポートデータ メール情報 アップロード完了通知時の件名
        /// </summary>
        private const string c_Support_EMail_Response_Subject = "Support_EMail_Response_Subject";

        /// <summary>
        /// サポートデータ メール情報 アップロード完了通知時の本文
        /// </summary>
        private const string c_Support_EMail_Response_Body = "Support_EMail_Response_Body";

        /// <summary>
        /// サポートデータ メール情報 依頼情報URLの先頭部分
        /// </summary>
        private const string c_Support_RequestInfo_URL_Prefix = "Support_RequestInfo_URL_Prefix";

        /// <summary>
        /// サポートデータメール送信日時
        /// </summary>
        private const string c_Support_SendMail_LimitHours = "Support_SendMail_LimitHours";

        #endregion

        #endregion
        #region "メソッド - IISログ情報"

        #region "IISログ情報 - 公開フィールド"

        /// <summary>
        /// Read by doLoadIISLog with a fallback of true, so IIS logging counts as enabled unless
        /// the INI sets it otherwise.
        /// </summary>
        public bool IISLog_Enable { get; private set; }

        #endregion
        #region "IISログ情報 - メソッド"
        /// <summary>
        /// IISログ情報をINIから取得する
        /// </summary>
        private void doLoadIISLog()
        {
            // This is the last step of doLoad, so it is skipped when an earlier section throws.
            // The property then keeps its previous value, which is false after a first load.
            this.IISLog_Enable = m_INIStore[c_IISLog_Enable].GetBoolSingleValue(true);
        }
        #endregion
        #region "IISログ情報 - 定数"
        /// <summary>
        /// IISログ有効フラグ
        /// </summary>
        private const string c_IISLog_Enable = "IISLog_Enable";
        #endregion

        #endregion
    }
}
