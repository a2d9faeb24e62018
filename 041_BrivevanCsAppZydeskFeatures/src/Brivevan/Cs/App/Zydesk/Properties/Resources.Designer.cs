namespace Brivevan.Cs.App.Zydesk.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Denna klass har genererats automatiskt av StronglyTypedResourceBuilder
    // klass via ett verktyg som ResGen eller Visual Studio.
    // Om du vill lägga till eller ta bort en medlem redigerar du .ResX-filen och kör sedan ResGen
    // med alternativet /str eller återskapar VS-projektet.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returnerar den cachelagrade ResourceManager-instans som används av den här klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brivevan.Cs.App.Zydesk.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Åsidosätter egenskapen CurrentUICulture för den aktuella tråden för alla
        ///   resursuppslagningar som använder den här starkt typade resursklassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static global::System.Drawing.Bitmap about_clean {
            get {
                object obj = ResourceManager.GetObject("about_clean", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap about_contactcenter {
            get {
                object obj = ResourceManager.GetObject("about_contactcenter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap about_id {
            get {
                object obj = ResourceManager.GetObject("about_id", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap about_operator {
            get {
                object obj = ResourceManager.GetObject("about_operator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap about_service_center {
            get {
                object obj = ResourceManager.GetObject("about_service_center", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap about_switch {
            get {
                object obj = ResourceManager.GetObject("about_switch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap about_time {
            get {
                object obj = ResourceManager.GetObject("about_time", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Active {
            get {
                object obj = ResourceManager.GetObject("Active", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_briefcase {
            get {
                object obj = ResourceManager.GetObject("activity_fa_briefcase", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_car {
            get {
                object obj = ResourceManager.GetObject("activity_fa_car", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_check_circle {
            get {
                object obj = ResourceManager.GetObject("activity_fa_check_circle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_clock_o {
            get {
                object obj = ResourceManager.GetObject("activity_fa_clock_o", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_coffee {
            get {
                object obj = ResourceManager.GetObject("activity_fa_coffee", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_cutlery {
            get {
                object obj = ResourceManager.GetObject("activity_fa_cutlery", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_home {
            get {
                object obj = ResourceManager.GetObject("activity_fa_home", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_medkit {
            get {
                object obj = ResourceManager.GetObject("activity_fa_medkit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_sun_o {
            get {
                object obj = ResourceManager.GetObject("activity_fa_sun_o", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_times_circle {
            get {
                object obj = ResourceManager.GetObject("activity_fa_times_circle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_user_times {
            get {
                object obj = ResourceManager.GetObject("activity_fa_user_times", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap activity_fa_users {
            get {
                object obj = ResourceManager.GetObject("activity_fa_users", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap agent_busy {
            get {
                object obj = ResourceManager.GetObject("agent_busy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap agent_idle {
            get {
                object obj = ResourceManager.GetObject("agent_idle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap agent_inactive {
            get {
                object obj = ResourceManager.GetObject("agent_inactive", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap agent_standby {
            get {
                object obj = ResourceManager.GetObject("agent_standby", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap agent_unavailable {
            get {
                object obj = ResourceManager.GetObject("agent_unavailable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap agent_wrapup {
            get {
                object obj = ResourceManager.GetObject("agent_wrapup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap aggregated_available {
            get {
                object obj = ResourceManager.GetObject("aggregated_available", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap aggregated_away {
            get {
                object obj = ResourceManager.GetObject("aggregated_away", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap aggregated_busy {
            get {
                object obj = ResourceManager.GetObject("aggregated_busy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap aggregated_offline {
            get {
                object obj = ResourceManager.GetObject("aggregated_offline", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap balloon {
            get {
                object obj = ResourceManager.GetObject("balloon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap balloon_close {
            get {
                object obj = ResourceManager.GetObject("balloon_close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap button_BackgroundImage {
            get {
                object obj = ResourceManager.GetObject("button.BackgroundImage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap button_disabled {
            get {
                object obj = ResourceManager.GetObject("button_disabled", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap button_enabled_black {
            get {
                object obj = ResourceManager.GetObject("button_enabled_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Calendar {
            get {
                object obj = ResourceManager.GetObject("Calendar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap CalendarForwarding_12x12 {
            get {
                object obj = ResourceManager.GetObject("CalendarForwarding_12x12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap calendarmultih {
            get {
                object obj = ResourceManager.GetObject("calendarmultih", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap calendarmultiv {
            get {
                object obj = ResourceManager.GetObject("calendarmultiv", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap close_48 {
            get {
                object obj = ResourceManager.GetObject("close_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap close_X {
            get
            {
                object obj = ResourceManager.GetObject("close_X", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap connected {
            get {
                object obj = ResourceManager.GetObject("connected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CreateCalendarTable {
            get {
                return ResourceManager.GetString("CreateCalendarTable", resourceCulture);
            }
        }
        
        public static string CreateLicenseTables {
            get {
                return ResourceManager.GetString("CreateLicenseTables", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap datepicker_2weeks {
            get {
                object obj = ResourceManager.GetObject("datepicker_2weeks", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap datepicker_day {
            get {
                object obj = ResourceManager.GetObject("datepicker_day", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap datepicker_days {
            get {
                object obj = ResourceManager.GetObject("datepicker_days", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap datepicker_month {
            get {
                object obj = ResourceManager.GetObject("datepicker_month", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap datepicker_vacation {
            get {
                object obj = ResourceManager.GetObject("datepicker_vacation", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap datepicker_week {
            get {
                object obj = ResourceManager.GetObject("datepicker_week", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string defaultlayout {
            get {
                return ResourceManager.GetString("defaultlayout", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap disconnected {
            get {
                object obj = ResourceManager.GetObject("disconnected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap DNDForwarding_12x12 {
            get {
                object obj = ResourceManager.GetObject("DNDForwarding_12x12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap dot_black {
            get {
                object obj = ResourceManager.GetObject("dot_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap dot_orange {
            get {
                object obj = ResourceManager.GetObject("dot_orange", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap dot_red {
            get {
                object obj = ResourceManager.GetObject("dot_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap expand_arrow_down {
            get {
                object obj = ResourceManager.GetObject("expand_arrow_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap expand_arrow_right {
            get {
                object obj = ResourceManager.GetObject("expand_arrow_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap expand_arrow_up {
            get {
                object obj = ResourceManager.GetObject("expand_arrow_up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Forwarding_12x12 {
            get {
                object obj = ResourceManager.GetObject("Forwarding_12x12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap groupprivate {
            get {
                object obj = ResourceManager.GetObject("groupprivate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap grouppublic {
            get {
                object obj = ResourceManager.GetObject("grouppublic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap inactive {
            get {
                object obj = ResourceManager.GetObject("inactive", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Jabber_available {
            get {
                object obj = ResourceManager.GetObject("Jabber_available", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Jabber_away {
            get {
                object obj = ResourceManager.GetObject("Jabber_away", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Jabber_busy {
            get {
                object obj = ResourceManager.GetObject("Jabber_busy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Jabber_unavailable {
            get {
                object obj = ResourceManager.GetObject("Jabber_unavailable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap LeftArrow {
            get {
                object obj = ResourceManager.GetObject("LeftArrow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap lync_available {
            get {
                object obj = ResourceManager.GetObject("lync_available", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap lync_away {
            get {
                object obj = ResourceManager.GetObject("lync_away", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap lync_busy {
            get {
                object obj = ResourceManager.GetObject("lync_busy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap lync_do_not_disturb {
            get {
                object obj = ResourceManager.GetObject("lync_do_not_disturb", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap lync_offline {
            get {
                object obj = ResourceManager.GetObject("lync_offline", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap lync_offline1 {
            get {
                object obj = ResourceManager.GetObject("lync_offline1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap maximize_48 {
            get {
                object obj = ResourceManager.GetObject("maximize_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap minimize_48 {
            get {
                object obj = ResourceManager.GetObject("minimize_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap mobile_dnd {
            get {
                object obj = ResourceManager.GetObject("mobile_dnd", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap mobile_idle {
            get {
                object obj = ResourceManager.GetObject("mobile_idle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap mobile_offline {
            get {
                object obj = ResourceManager.GetObject("mobile_offline", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap mobile_roaming_overlay {
            get {
                object obj = ResourceManager.GetObject("mobile_roaming_overlay", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap mobile_talking {
            get {
                object obj = ResourceManager.GetObject("mobile_talking", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon myicon2 {
            get {
                object obj = ResourceManager.GetObject("myicon2", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap participant_me {
            get {
                object obj = ResourceManager.GetObject("participant_me", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap PermanentForwarding_12x12 {
            get {
                object obj = ResourceManager.GetObject("PermanentForwarding_12x12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap person {
            get {
                object obj = ResourceManager.GetObject("person", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonebusy {
            get {
                object obj = ResourceManager.GetObject("phonebusy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonebusy1 {
            get {
                object obj = ResourceManager.GetObject("phonebusy1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonebusy2 {
            get {
                object obj = ResourceManager.GetObject("phonebusy2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonebusy3 {
            get {
                object obj = ResourceManager.GetObject("phonebusy3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonecallin {
            get {
                object obj = ResourceManager.GetObject("phonecallin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonecallout {
            get {
                object obj = ResourceManager.GetObject("phonecallout", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonecforwarded {
            get {
                object obj = ResourceManager.GetObject("phonecforwarded", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonedisconnected {
            get {
                object obj = ResourceManager.GetObject("phonedisconnected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonednd {
            get {
                object obj = ResourceManager.GetObject("phonednd", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneend {
            get {
                object obj = ResourceManager.GetObject("phoneend", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneforward {
            get {
                object obj = ResourceManager.GetObject("phoneforward", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneforwarded {
            get {
                object obj = ResourceManager.GetObject("phoneforwarded", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonehold {
            get {
                object obj = ResourceManager.GetObject("phonehold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonehold1 {
            get {
                object obj = ResourceManager.GetObject("phonehold1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonehold2 {
            get {
                object obj = ResourceManager.GetObject("phonehold2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonehold3 {
            get {
                object obj = ResourceManager.GetObject("phonehold3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonehold4 {
            get {
                object obj = ResourceManager.GetObject("phonehold4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonehold5 {
            get {
                object obj = ResourceManager.GetObject("phonehold5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonehold6 {
            get {
                object obj = ResourceManager.GetObject("phonehold6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneidle {
            get {
                object obj = ResourceManager.GetObject("phoneidle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneinactiveqc {
            get {
                object obj = ResourceManager.GetObject("phoneinactiveqc", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonepforwarded {
            get {
                object obj = ResourceManager.GetObject("phonepforwarded", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonepick {
            get {
                object obj = ResourceManager.GetObject("phonepick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneredirect {
            get {
                object obj = ResourceManager.GetObject("phoneredirect", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneringing0 {
            get {
                object obj = ResourceManager.GetObject("phoneringing0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneringing1 {
            get {
                object obj = ResourceManager.GetObject("phoneringing1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneringing2 {
            get {
                object obj = ResourceManager.GetObject("phoneringing2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneringing3 {
            get {
                object obj = ResourceManager.GetObject("phoneringing3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneringing4 {
            get {
                object obj = ResourceManager.GetObject("phoneringing4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneringing5 {
            get {
                object obj = ResourceManager.GetObject("phoneringing5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonestandby {
            get {
                object obj = ResourceManager.GetObject("phonestandby", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonetransfer {
            get {
                object obj = ResourceManager.GetObject("phonetransfer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phonetransferdirect {
            get {
                object obj = ResourceManager.GetObject("phonetransferdirect", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phoneunavailable {
            get {
                object obj = ResourceManager.GetObject("phoneunavailable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap PrintHS {
            get {
                object obj = ResourceManager.GetObject("PrintHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap PrintSetupHS {
            get {
                object obj = ResourceManager.GetObject("PrintSetupHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap profile_picture_missing {
            get {
                object obj = ResourceManager.GetObject("profile_picture_missing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap remote_office_forward {
            get {
                object obj = ResourceManager.GetObject("remote_office_forward", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap restore_48 {
            get {
                object obj = ResourceManager.GetObject("restore_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap RightArrow {
            get {
                object obj = ResourceManager.GetObject("RightArrow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sametime_away {
            get {
                object obj = ResourceManager.GetObject("sametime_away", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sametime_do_not_disturb {
            get {
                object obj = ResourceManager.GetObject("sametime_do_not_disturb", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sametime_meeting {
            get {
                object obj = ResourceManager.GetObject("sametime_meeting", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sametime_offline {
            get {
                object obj = ResourceManager.GetObject("sametime_offline", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sametime_online {
            get {
                object obj = ResourceManager.GetObject("sametime_online", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sametime_sut_busy {
            get {
                object obj = ResourceManager.GetObject("sametime_sut_busy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sametime_sut_dnd {
            get {
                object obj = ResourceManager.GetObject("sametime_sut_dnd", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap search_active {
            get {
                object obj = ResourceManager.GetObject("search_active", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap search_clear_disabled {
            get {
                object obj = ResourceManager.GetObject("search_clear_disabled", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap search_clear_enabled {
            get {
                object obj = ResourceManager.GetObject("search_clear_enabled", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap search_clear_pressed {
            get {
                object obj = ResourceManager.GetObject("search_clear_pressed", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap search_enabled {
            get {
                object obj = ResourceManager.GetObject("search_enabled", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap search_pressed {
            get {
                object obj = ResourceManager.GetObject("search_pressed", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash {
            get {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_alpha_overlay {
            get {
                object obj = ResourceManager.GetObject("splash_alpha_overlay", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_beta_overlay {
            get {
                object obj = ResourceManager.GetObject("splash_beta_overlay", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_contactcenter_progress {
            get {
                object obj = ResourceManager.GetObject("splash_contactcenter_progress", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_generic_progress {
            get {
                object obj = ResourceManager.GetObject("splash_generic_progress", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_id_progress {
            get {
                object obj = ResourceManager.GetObject("splash_id_progress", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_operator_progress {
            get {
                object obj = ResourceManager.GetObject("splash_operator_progress", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_rc_overlay {
            get {
                object obj = ResourceManager.GetObject("splash_rc_overlay", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_service_center {
            get {
                object obj = ResourceManager.GetObject("splash_service_center", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_switch_progress {
            get {
                object obj = ResourceManager.GetObject("splash_switch_progress", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap splash_time_progress {
            get {
                object obj = ResourceManager.GetObject("splash_time_progress", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap unknown_icon {
            get {
                object obj = ResourceManager.GetObject("unknown_icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap userdetails {
            get {
                object obj = ResourceManager.GetObject("userdetails", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap userDetails_cell {
            get {
                object obj = ResourceManager.GetObject("userDetails_cell", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap userDetails_fax {
            get {
                object obj = ResourceManager.GetObject("userDetails_fax", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap userDetails_home {
            get {
                object obj = ResourceManager.GetObject("userDetails_home", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap userDetails_mail {
            get {
                object obj = ResourceManager.GetObject("userDetails_mail", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap userDetails_office {
            get {
                object obj = ResourceManager.GetObject("userDetails_office", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap userDetails_title {
            get {
                object obj = ResourceManager.GetObject("userDetails_title", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap voicemail {
            get {
                object obj = ResourceManager.GetObject("voicemail", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap wrapup {
            get {
                object obj = ResourceManager.GetObject("wrapup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ZoomInHS {
            get {
                object obj = ResourceManager.GetObject("ZoomInHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ZoomOutHS {
            get {
                object obj = ResourceManager.GetObject("ZoomOutHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap brivevan_48 {
            get {
                object obj = ResourceManager.GetObject("brivevan_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
