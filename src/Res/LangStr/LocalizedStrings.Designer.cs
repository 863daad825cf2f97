namespace HIDSP15.Res.LangStr {
    /// <summary>
    ///   一個強型別的資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是由 StronglyTypedResourceBuilder 這類工具自動產生的
    // 透過類似 ResGen 或 Visual Studio 的工具。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        ///   傳回這個命名空間所使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HIDSP15.Res.LangStr.nl", typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強型別的資源類別，為所有資源查閱
        ///   覆寫目前執行緒的 CurrentUICulture 屬性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string btnCancel {
            get {
                return ResourceManager.GetString("btnCancel", resourceCulture);
            }
        }
        
        internal static string btnExit {
            get {
                return ResourceManager.GetString("btnExit", resourceCulture);
            }
        }
        
        internal static string btnOK {
            get {
                return ResourceManager.GetString("btnOK", resourceCulture);
            }
        }
        
        internal static string Label_Company {
            get {
                return ResourceManager.GetString("Label_Company", resourceCulture);
            }
        }
        
        internal static string Label_SoftwareName {
            get {
                return ResourceManager.GetString("Label_SoftwareName", resourceCulture);
            }
        }
        
        internal static string Label_Version {
            get {
                return ResourceManager.GetString("Label_Version", resourceCulture);
            }
        }
        
        internal static string Menu_About {
            get {
                return ResourceManager.GetString("Menu_About", resourceCulture);
            }
        }
        
        internal static string Menu_AutoCalibration {
            get {
                return ResourceManager.GetString("Menu_AutoCalibration", resourceCulture);
            }
        }
        
        internal static string Menu_AutoCalibrationFail {
            get {
                return ResourceManager.GetString("Menu_AutoCalibrationFail", resourceCulture);
            }
        }
        
        internal static string Menu_AutoCalibrationInfo {
            get {
                return ResourceManager.GetString("Menu_AutoCalibrationInfo", resourceCulture);
            }
        }
        
        internal static string Menu_Calibration {
            get {
                return ResourceManager.GetString("Menu_Calibration", resourceCulture);
            }
        }
        
        internal static string Menu_DeviceCalibration {
            get {
                return ResourceManager.GetString("Menu_DeviceCalibration", resourceCulture);
            }
        }
        
        internal static string Menu_Exit {
            get {
                return ResourceManager.GetString("Menu_Exit", resourceCulture);
            }
        }
        
        internal static string Menu_installation {
            get {
                return ResourceManager.GetString("Menu_installation", resourceCulture);
            }
        }
        
        internal static string Menu_Preview {
            get {
                return ResourceManager.GetString("Menu_Preview", resourceCulture);
            }
        }
        
        internal static string Menu_ReCalibration {
            get {
                return ResourceManager.GetString("Menu_ReCalibration", resourceCulture);
            }
        }
        
        internal static string Menu_SysSetting {
            get {
                return ResourceManager.GetString("Menu_SysSetting", resourceCulture);
            }
        }
        
        internal static string Msg_BeforeResetDefault {
            get {
                return ResourceManager.GetString("Msg_BeforeResetDefault", resourceCulture);
            }
        }
        
        internal static string Msg_Calibration {
            get {
                return ResourceManager.GetString("Msg_Calibration", resourceCulture);
            }
        }
        
        internal static string Msg_CalibrationFinish {
            get {
                return ResourceManager.GetString("Msg_CalibrationFinish", resourceCulture);
            }
        }
        
        internal static string Msg_CDROM {
            get {
                return ResourceManager.GetString("Msg_CDROM", resourceCulture);
            }
        }
        
        internal static string Msg_CDUpdate {
            get {
                return ResourceManager.GetString("Msg_CDUpdate", resourceCulture);
            }
        }
        
        internal static string Msg_check_environment {
            get {
                return ResourceManager.GetString("Msg_check_environment", resourceCulture);
            }
        }
        
        internal static string Msg_Detect {
            get {
                return ResourceManager.GetString("Msg_Detect", resourceCulture);
            }
        }
        
        internal static string Msg_DownPage {
            get {
                return ResourceManager.GetString("Msg_DownPage", resourceCulture);
            }
        }
        
        internal static string Msg_Error {
            get {
                return ResourceManager.GetString("Msg_Error", resourceCulture);
            }
        }
        
        internal static string Msg_InstallInfo {
            get {
                return ResourceManager.GetString("Msg_InstallInfo", resourceCulture);
            }
        }
        
        internal static string Msg_LaserDirection {
            get {
                return ResourceManager.GetString("Msg_LaserDirection", resourceCulture);
            }
        }
        
        internal static string Msg_LaserExit {
            get {
                return ResourceManager.GetString("Msg_LaserExit", resourceCulture);
            }
        }
        
        internal static string Msg_LaserPurpose {
            get {
                return ResourceManager.GetString("Msg_LaserPurpose", resourceCulture);
            }
        }
        
        internal static string Msg_Mode {
            get {
                return ResourceManager.GetString("Msg_Mode", resourceCulture);
            }
        }
        
        internal static string Msg_Mouse {
            get {
                return ResourceManager.GetString("Msg_Mouse", resourceCulture);
            }
        }
        
        internal static string Msg_New_ActiveArea {
            get {
                return ResourceManager.GetString("Msg_New_ActiveArea", resourceCulture);
            }
        }
        
        internal static string Msg_New_Auto {
            get {
                return ResourceManager.GetString("Msg_New_Auto", resourceCulture);
            }
        }
        
        internal static string Msg_New_AutoActiveArea {
            get {
                return ResourceManager.GetString("Msg_New_AutoActiveArea", resourceCulture);
            }
        }
        
        internal static string Msg_New_AutoCaliFail {
            get {
                return ResourceManager.GetString("Msg_New_AutoCaliFail", resourceCulture);
            }
        }
        
        internal static string Msg_New_AutoMaskFail {
            get {
                return ResourceManager.GetString("Msg_New_AutoMaskFail", resourceCulture);
            }
        }
        
        internal static string Msg_New_Default {
            get {
                return ResourceManager.GetString("Msg_New_Default", resourceCulture);
            }
        }
        
        internal static string Msg_New_FirstTime {
            get {
                return ResourceManager.GetString("Msg_New_FirstTime", resourceCulture);
            }
        }
        
        internal static string Msg_New_LaserBeamAdjust {
            get {
                return ResourceManager.GetString("Msg_New_LaserBeamAdjust", resourceCulture);
            }
        }
        
        internal static string Msg_New_Laserlong {
            get {
                return ResourceManager.GetString("Msg_New_Laserlong", resourceCulture);
            }
        }
        
        internal static string Msg_New_Level {
            get {
                return ResourceManager.GetString("Msg_New_Level", resourceCulture);
            }
        }
        
        internal static string Msg_New_LightPoint {
            get {
                return ResourceManager.GetString("Msg_New_LightPoint", resourceCulture);
            }
        }
        
        internal static string Msg_New_Manual {
            get {
                return ResourceManager.GetString("Msg_New_Manual", resourceCulture);
            }
        }
        
        internal static string Msg_New_MMS1 {
            get {
                return ResourceManager.GetString("Msg_New_MMS1", resourceCulture);
            }
        }
        
        internal static string Msg_New_MMS2 {
            get {
                return ResourceManager.GetString("Msg_New_MMS2", resourceCulture);
            }
        }
        
        internal static string Msg_New_MMS3 {
            get {
                return ResourceManager.GetString("Msg_New_MMS3", resourceCulture);
            }
        }
        
        internal static string Msg_New_MMS4 {
            get {
                return ResourceManager.GetString("Msg_New_MMS4", resourceCulture);
            }
        }
        
        internal static string Msg_New_mode_Bright {
            get {
                return ResourceManager.GetString("Msg_New_mode_Bright", resourceCulture);
            }
        }
        
        internal static string Msg_New_mode_Dim {
            get {
                return ResourceManager.GetString("Msg_New_mode_Dim", resourceCulture);
            }
        }
        
        internal static string Msg_New_mode_selection {
            get {
                return ResourceManager.GetString("Msg_New_mode_selection", resourceCulture);
            }
        }
        
        internal static string Msg_New_Process {
            get {
                return ResourceManager.GetString("Msg_New_Process", resourceCulture);
            }
        }
        
        internal static string Msg_New_Replug {
            get {
                return ResourceManager.GetString("Msg_New_Replug", resourceCulture);
            }
        }
        
        internal static string Msg_New_Sensitivity {
            get {
                return ResourceManager.GetString("Msg_New_Sensitivity", resourceCulture);
            }
        }
        
        internal static string Msg_NewFromCDROM {
            get {
                return ResourceManager.GetString("Msg_NewFromCDROM", resourceCulture);
            }
        }
        
        internal static string Msg_NG {
            get {
                return ResourceManager.GetString("Msg_NG", resourceCulture);
            }
        }
        
        internal static string Msg_OFF {
            get {
                return ResourceManager.GetString("Msg_OFF", resourceCulture);
            }
        }
        
        internal static string Msg_ON {
            get {
                return ResourceManager.GetString("Msg_ON", resourceCulture);
            }
        }
        
        internal static string Msg_OpenSlider {
            get {
                return ResourceManager.GetString("Msg_OpenSlider", resourceCulture);
            }
        }
        
        internal static string Msg_P2Accept {
            get {
                return ResourceManager.GetString("Msg_P2Accept", resourceCulture);
            }
        }
        
        internal static string Msg_P2AcceptHigh {
            get {
                return ResourceManager.GetString("Msg_P2AcceptHigh", resourceCulture);
            }
        }
        
        internal static string Msg_P2CCLaser {
            get {
                return ResourceManager.GetString("Msg_P2CCLaser", resourceCulture);
            }
        }
        
        internal static string Msg_P2CLaser {
            get {
                return ResourceManager.GetString("Msg_P2CLaser", resourceCulture);
            }
        }
        
        internal static string Msg_P2Good {
            get {
                return ResourceManager.GetString("Msg_P2Good", resourceCulture);
            }
        }
        
        internal static string Msg_P2Screw {
            get {
                return ResourceManager.GetString("Msg_P2Screw", resourceCulture);
            }
        }
        
        internal static string Msg_P2TooHigh {
            get {
                return ResourceManager.GetString("Msg_P2TooHigh", resourceCulture);
            }
        }
        
        internal static string Msg_P2TooLow {
            get {
                return ResourceManager.GetString("Msg_P2TooLow", resourceCulture);
            }
        }
        
        internal static string Msg_P3Halo {
            get {
                return ResourceManager.GetString("Msg_P3Halo", resourceCulture);
            }
        }
        
        internal static string Msg_P3HaloGood {
            get {
                return ResourceManager.GetString("Msg_P3HaloGood", resourceCulture);
            }
        }
        
        internal static string Msg_P3HaloNo {
            get {
                return ResourceManager.GetString("Msg_P3HaloNo", resourceCulture);
            }
        }
        
        internal static string Msg_richTextBox_Warrning1 {
            get {
                return ResourceManager.GetString("Msg_richTextBox_Warrning1", resourceCulture);
            }
        }
        
        internal static string Msg_richTextBox_Warrning2 {
            get {
                return ResourceManager.GetString("Msg_richTextBox_Warrning2", resourceCulture);
            }
        }
        
        internal static string Msg_Running {
            get {
                return ResourceManager.GetString("Msg_Running", resourceCulture);
            }
        }
        
        internal static string Msg_Setting {
            get {
                return ResourceManager.GetString("Msg_Setting", resourceCulture);
            }
        }
        
        internal static string Msg_Slider {
            get {
                return ResourceManager.GetString("Msg_Slider", resourceCulture);
            }
        }
        
        internal static string Msg_terminate {
            get {
                return ResourceManager.GetString("Msg_terminate", resourceCulture);
            }
        }
        
        internal static string Msg_Touch {
            get {
                return ResourceManager.GetString("Msg_Touch", resourceCulture);
            }
        }
        
        internal static string Msg_Touchfunction {
            get {
                return ResourceManager.GetString("Msg_Touchfunction", resourceCulture);
            }
        }
        
        internal static string Msg_TouchOFFInfo {
            get {
                return ResourceManager.GetString("Msg_TouchOFFInfo", resourceCulture);
            }
        }
        
        internal static string Msg_UpPage {
            get {
                return ResourceManager.GetString("Msg_UpPage", resourceCulture);
            }
        }
        
        internal static string SP12800600NoSupport {
            get {
                return ResourceManager.GetString("SP12800600NoSupport", resourceCulture);
            }
        }
        
        internal static string SP12AutoComplete {
            get {
                return ResourceManager.GetString("SP12AutoComplete", resourceCulture);
            }
        }
        
        internal static string SP12AutoMaskFailInfo {
            get {
                return ResourceManager.GetString("SP12AutoMaskFailInfo", resourceCulture);
            }
        }
        
        internal static string SP12AutoProcess1 {
            get {
                return ResourceManager.GetString("SP12AutoProcess1", resourceCulture);
            }
        }
        
        internal static string SP12AutoProcess2 {
            get {
                return ResourceManager.GetString("SP12AutoProcess2", resourceCulture);
            }
        }
        
        internal static string SP12AutoProcess3 {
            get {
                return ResourceManager.GetString("SP12AutoProcess3", resourceCulture);
            }
        }
        
        internal static string SP12Close {
            get {
                return ResourceManager.GetString("SP12Close", resourceCulture);
            }
        }
        
        internal static string SP12FW_Version {
            get {
                return ResourceManager.GetString("SP12FW_Version", resourceCulture);
            }
        }
        
        internal static string SP12InstallGuide {
            get {
                return ResourceManager.GetString("SP12InstallGuide", resourceCulture);
            }
        }
        
        internal static string SP12IRLight {
            get {
                return ResourceManager.GetString("SP12IRLight", resourceCulture);
            }
        }
        
        internal static string SP12Langs {
            get {
                return ResourceManager.GetString("SP12Langs", resourceCulture);
            }
        }
        
        internal static string SP12LPinuse {
            get {
                return ResourceManager.GetString("SP12LPinuse", resourceCulture);
            }
        }
        
        internal static string SP12OnLine {
            get {
                return ResourceManager.GetString("SP12OnLine", resourceCulture);
            }
        }
        
        internal static string SP12PenMode {
            get {
                return ResourceManager.GetString("SP12PenMode", resourceCulture);
            }
        }
        
        internal static string SP12SoftinstallOK {
            get {
                return ResourceManager.GetString("SP12SoftinstallOK", resourceCulture);
            }
        }
        
        internal static string SP12Start {
            get {
                return ResourceManager.GetString("SP12Start", resourceCulture);
            }
        }
        
        internal static string SP12Step1 {
            get {
                return ResourceManager.GetString("SP12Step1", resourceCulture);
            }
        }
        
        internal static string SP12Step11 {
            get {
                return ResourceManager.GetString("SP12Step11", resourceCulture);
            }
        }
        
        internal static string SP12Step12 {
            get {
                return ResourceManager.GetString("SP12Step12", resourceCulture);
            }
        }
        
        internal static string SP12Step2 {
            get {
                return ResourceManager.GetString("SP12Step2", resourceCulture);
            }
        }
        
        internal static string SP12Step3 {
            get {
                return ResourceManager.GetString("SP12Step3", resourceCulture);
            }
        }
        
        internal static string SP12Step31 {
            get {
                return ResourceManager.GetString("SP12Step31", resourceCulture);
            }
        }
        
        internal static string SP12Step32 {
            get {
                return ResourceManager.GetString("SP12Step32", resourceCulture);
            }
        }
        
        internal static string SP12Step33 {
            get {
                return ResourceManager.GetString("SP12Step33", resourceCulture);
            }
        }
        
        internal static string SP12Step34 {
            get {
                return ResourceManager.GetString("SP12Step34", resourceCulture);
            }
        }
        
        internal static string SP12Step4 {
            get {
                return ResourceManager.GetString("SP12Step4", resourceCulture);
            }
        }
        
        internal static string SP12Step41 {
            get {
                return ResourceManager.GetString("SP12Step41", resourceCulture);
            }
        }
        
        internal static string SP12Step42 {
            get {
                return ResourceManager.GetString("SP12Step42", resourceCulture);
            }
        }
        
        internal static string SP12TouchMode {
            get {
                return ResourceManager.GetString("SP12TouchMode", resourceCulture);
            }
        }
        
        internal static string SP12TroubleView {
            get {
                return ResourceManager.GetString("SP12TroubleView", resourceCulture);
            }
        }
        
        internal static string SP12VisibleLight {
            get {
                return ResourceManager.GetString("SP12VisibleLight", resourceCulture);
            }
        }
        
        internal static string Update_Setting_Message {
            get {
                return ResourceManager.GetString("Update_Setting_Message", resourceCulture);
            }
        }
    }
}
