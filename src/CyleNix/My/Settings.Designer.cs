using System;

namespace CyleNix.My {
    /// <summary>
    /// Settings management class that handles application and user-scoped settings
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase {
        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

        public MySettings() {
        }

        /// <summary>
        /// Gets the default settings instance
        /// </summary>
        public static MySettings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Main form size settings
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Point MainFormSize {
            get {
                object val = this["MainFormSize"];
                if (val == null) {
                    return default(System.Drawing.Point);
                }
                return (System.Drawing.Point)val;
            }
            set {
                this["MainFormSize"] = value;
            }
        }

        /// <summary>
        /// Main form window state
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public System.Windows.Forms.FormWindowState MainFormWindowState {
            get {
                return (System.Windows.Forms.FormWindowState)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this["MainFormWindowState"]));
            }
            set {
                this["MainFormWindowState"] = value;
            }
        }

        /// <summary>
        /// Main form location settings
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Point MainFormLocation {
            get {
                object val = this["MainFormLocation"];
                if (val == null) {
                    return default(System.Drawing.Point);
                }
                return (System.Drawing.Point)val;
            }
            set {
                this["MainFormLocation"] = value;
            }
        }

        /// <summary>
        /// Last loaded PDF file path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPDFPath {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastPDFPath"]);
            }
            set {
                this["LastPDFPath"] = value;
            }
        }

        /// <summary>
        /// Last viewed PDF page number
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastPDFPage {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this["LastPDFPage"]);
            }
            set {
                this["LastPDFPage"] = value;
            }
        }

        /// <summary>
        /// Show/hide bookmarks panel
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowBookmarks {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(this["ShowBookmarks"]);
            }
            set {
                this["ShowBookmarks"] = value;
            }
        }

        /// <summary>
        /// Last save path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastSavePath {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastSavePath"]);
            }
            set {
                this["LastSavePath"] = value;
            }
        }

        /// <summary>
        /// Insert mode
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int InsertMode {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this["InsertMode"]);
            }
            set {
                this["InsertMode"] = value;
            }
        }

        /// <summary>
        /// Last load path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastLoadPath {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastLoadPath"]);
            }
            set {
                this["LastLoadPath"] = value;
            }
        }

        /// <summary>
        /// PDF splitting method
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SplitMethod {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this["SplitMethod"]);
            }
            set {
                this["SplitMethod"] = value;
            }
        }

        /// <summary>
        /// Bookmark level depth
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BookmarkLevel {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this["BookmarkLevel"]);
            }
            set {
                this["BookmarkLevel"] = value;
            }
        }

        /// <summary>
        /// Number of X pages
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int xPages {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this["xPages"]);
            }
            set {
                this["xPages"] = value;
            }
        }

        /// <summary>
        /// Search keyword
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Keyword {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["Keyword"]);
            }
            set {
                this["Keyword"] = value;
            }
        }

        /// <summary>
        /// Root folder
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("17")]
        public int DRootFolder {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this["DRootFolder"]);
            }
            set {
                this["DRootFolder"] = value;
            }
        }

        /// <summary>
        /// Export path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExportPath {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["ExportPath"]);
            }
            set {
                this["ExportPath"] = value;
            }
        }

        /// <summary>
        /// Page range for operations
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PageRange {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["PageRange"]);
            }
            set {
                this["PageRange"] = value;
            }
        }

        /// <summary>
        /// Text font settings
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 12pt")]
        public System.Drawing.Font TextFont {
            get {
                return ((System.Drawing.Font)(this["TextFont"]));
            }
            set {
                this["TextFont"] = value;
            }
        }

        /// <summary>
        /// Last folder path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastFolder {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastFolder"]);
            }
            set {
                this["LastFolder"] = value;
            }
        }

        /// <summary>
        /// Letterhead
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Letterhead {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["Letterhead"]);
            }
            set {
                this["Letterhead"] = value;
            }
        }

        /// <summary>
        /// Process only first page option
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FirstPageOnly {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(this["FirstPageOnly"]);
            }
            set {
                this["FirstPageOnly"] = value;
            }
        }

        /// <summary>
        /// Letterhead file path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LetterheadPath {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LetterheadPath"]);
            }
            set {
                this["LetterheadPath"] = value;
            }
        }

        /// <summary>
        /// PDF data
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PDFData {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["PDFData"]);
            }
            set {
                this["PDFData"] = value;
            }
        }

        /// <summary>
        /// Window position
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Point wPosi {
            get {
                object val = this["wPosi"];
                if (val == null) {
                    return default(System.Drawing.Point);
                }
                return (System.Drawing.Point)val;
            }
            set {
                this["wPosi"] = value;
            }
        }

        /// <summary>
        /// Window size
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Size wSize {
            get {
                object val = this["wSize"];
                if (val == null) {
                    return default(System.Drawing.Size);
                }
                return (System.Drawing.Size)val;
            }
            set {
                this["wSize"] = value;
            }
        }

        /// <summary>
        /// Last data file path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDataFile {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastDataFile"]);
            }
            set {
                this["LastDataFile"] = value;
            }
        }

        /// <summary>
        /// Last data folder path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDataFolder {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastDataFolder"]);
            }
            set {
                this["LastDataFolder"] = value;
            }
        }

        /// <summary>
        /// Last XML path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastXMLPath {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastXMLPath"]);
            }
            set {
                this["LastXMLPath"] = value;
            }
        }

        /// <summary>
        /// Last XML file path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastXMLFile {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastXMLFile"]);
            }
            set {
                this["LastXMLFile"] = value;
            }
        }

        /// <summary>
        /// Last PDFA file path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPDFAFile {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastPDFAFile"]);
            }
            set {
                this["LastPDFAFile"] = value;
            }
        }

        /// <summary>
        /// Last PDF save folder
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPDFSaveFolder {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastPDFSaveFolder"]);
            }
            set {
                this["LastPDFSaveFolder"] = value;
            }
        }

        /// <summary>
        /// Buyer
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Buyer {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["Buyer"]);
            }
            set {
                this["Buyer"] = value;
            }
        }

        /// <summary>
        /// Company name
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_cname {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_cname"]);
            }
            set {
                this["s_cname"] = value;
            }
        }

        /// <summary>
        /// Person name
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_personname {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_personname"]);
            }
            set {
                this["s_personname"] = value;
            }
        }

        /// <summary>
        /// Department name
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_departmentname {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_departmentname"]);
            }
            set {
                this["s_departmentname"] = value;
            }
        }

        /// <summary>
        /// Phone number
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_telephone {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_telephone"]);
            }
            set {
                this["s_telephone"] = value;
            }
        }

        /// <summary>
        /// Fax number
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_fax {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_fax"]);
            }
            set {
                this["s_fax"] = value;
            }
        }

        /// <summary>
        /// Email address
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_email {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_email"]);
            }
            set {
                this["s_email"] = value;
            }
        }

        /// <summary>
        /// Postal code
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_postcode {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_postcode"]);
            }
            set {
                this["s_postcode"] = value;
            }
        }

        /// <summary>
        /// Street address line 1
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_street1 {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_street1"]);
            }
            set {
                this["s_street1"] = value;
            }
        }

        /// <summary>
        /// Street address line 2
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_street2 {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_street2"]);
            }
            set {
                this["s_street2"] = value;
            }
        }

        /// <summary>
        /// City
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_city {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_city"]);
            }
            set {
                this["s_city"] = value;
            }
        }

        /// <summary>
        /// Country
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_country {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_country"]);
            }
            set {
                this["s_country"] = value;
            }
        }

        /// <summary>
        /// VAT number
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_vat {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_vat"]);
            }
            set {
                this["s_vat"] = value;
            }
        }

        /// <summary>
        /// IC/ID number
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string s_ID {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["s_ID"]);
            }
            set {
                this["s_ID"] = value;
            }
        }

        /// <summary>
        /// License key
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseKey {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LicenseKey"]);
            }
            set {
                this["LicenseKey"] = value;
            }
        }

        /// <summary>
        /// Last DocX file path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDocXFile {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastDocXFile"]);
            }
            set {
                this["LastDocXFile"] = value;
            }
        }

        /// <summary>
        /// Last DocX path
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDocXPath {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["LastDocXPath"]);
            }
            set {
                this["LastDocXPath"] = value;
            }
        }

        /// <summary>
        /// Sign documents flag
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool sign {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(this["sign"]);
            }
            set {
                this["sign"] = value;
            }
        }

        /// <summary>
        /// Signature count
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long SignatureCount {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(this["SignatureCount"]);
            }
            set {
                this["SignatureCount"] = value;
            }
        }

        /// <summary>
        /// Upload URL
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example/uploader/archive.aspx")]
        public string UploadURL {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["UploadURL"]);
            }
            set {
                this["UploadURL"] = value;
            }
        }

        /// <summary>
        /// Primary email
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrimMail {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["PrimMail"]);
            }
            set {
                this["PrimMail"] = value;
            }
        }

        /// <summary>
        /// Secondary email
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string secMail {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["secMail"]);
            }
            set {
                this["secMail"] = value;
            }
        }

        /// <summary>
        /// Auto-start setting
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(this["AutoStart"]);
            }
            set {
                this["AutoStart"] = value;
            }
        }

        /// <summary>
        /// GUI language ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GUILanguageID {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["GUILanguageID"]);
            }
            set {
                this["GUILanguageID"] = value;
            }
        }

        /// <summary>
        /// Enable German notation
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool enablegermannotation {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(this["enablegermannotation"]);
            }
            set {
                this["enablegermannotation"] = value;
            }
        }

        /// <summary>
        /// Installation date
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public DateTime installdate {
            get {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(this["installdate"]);
            }
            set {
                this["installdate"] = value;
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class MySettingsProperty {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::CyleNix.My.MySettings Settings {
            get {
                return global::CyleNix.My.MySettings.Default;
            }
        }
    }
}
