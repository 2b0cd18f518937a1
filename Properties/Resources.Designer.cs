namespace Sablon_Proje.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sablon_Proje.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _35670___application_detail_view {
            get {
                object obj = ResourceManager.GetObject("_35670___application_detail_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35679___arrow_down {
            get {
                object obj = ResourceManager.GetObject("_35679___arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35681___arrow_inout {
            get {
                object obj = ResourceManager.GetObject("_35681___arrow_inout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35683___arrow_left {
            get {
                object obj = ResourceManager.GetObject("_35683___arrow_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35689___arrow_right {
            get {
                object obj = ResourceManager.GetObject("_35689___arrow_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35696___arrow_up {
            get {
                object obj = ResourceManager.GetObject("_35696___arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35793___calculator {
            get {
                object obj = ResourceManager.GetObject("_35793___calculator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35834___bar_barplot_chart_graph_poll_statistics {
            get {
                object obj = ResourceManager.GetObject("_35834___bar_barplot_chart_graph_poll_statistics", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35847___chart_line {
            get {
                object obj = ResourceManager.GetObject("_35847___chart_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35856___chart_pie {
            get {
                object obj = ResourceManager.GetObject("_35856___chart_pie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35873___cog_configuration_gear {
            get {
                object obj = ResourceManager.GetObject("_35873___cog_configuration_gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35931___cross {
            get {
                object obj = ResourceManager.GetObject("_35931___cross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35974___disk_save {
            get {
                object obj = ResourceManager.GetObject("_35974___disk_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _36026___error_hazard_pending_warning {
            get {
                object obj = ResourceManager.GetObject("_36026___error_hazard_pending_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _36030___exclamation {
            get {
                object obj = ResourceManager.GetObject("_36030___exclamation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _36108___house {
            get {
                object obj = ResourceManager.GetObject("_36108___house", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _36164___lock_secure {
            get {
                object obj = ResourceManager.GetObject("_36164___lock_secure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _36170___lock_mail_open {
            get {
                object obj = ResourceManager.GetObject("_36170___lock_mail_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _36359___printer {
            get {
                object obj = ResourceManager.GetObject("_36359___printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58460___arrow_down {
            get {
                object obj = ResourceManager.GetObject("_58460___arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58461___arrow_left {
            get {
                object obj = ResourceManager.GetObject("_58461___arrow_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58462___arrow_right {
            get {
                object obj = ResourceManager.GetObject("_58462___arrow_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58463___arrow_up {
            get {
                object obj = ResourceManager.GetObject("_58463___arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58486___button_play_yesil {
            get {
                object obj = ResourceManager.GetObject("_58486___button_play_yesil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58493___add_button_white {
            get {
                object obj = ResourceManager.GetObject("_58493___add_button_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58494___active_button_check_white {
            get {
                object obj = ResourceManager.GetObject("_58494___active_button_check_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58500___button_stop_white {
            get {
                object obj = ResourceManager.GetObject("_58500___button_stop_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58508___checkbox_full_tick {
            get {
                object obj = ResourceManager.GetObject("_58508___checkbox_full_tick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58568___bulb_light_off {
            get {
                object obj = ResourceManager.GetObject("_58568___bulb_light_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58569___bulb_hint_idea_light_on_tip_yellow {
            get {
                object obj = ResourceManager.GetObject("_58569___bulb_hint_idea_light_on_tip_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _58614___stop {
            get {
                object obj = ResourceManager.GetObject("_58614___stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _59114___find_search_zoom_46 {
            get {
                object obj = ResourceManager.GetObject("_59114___find_search_zoom_46", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _63892___blogs {
            get {
                object obj = ResourceManager.GetObject("_63892___blogs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64028___column_tree {
            get {
                object obj = ResourceManager.GetObject("_64028___column_tree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64332___090_hand_point {
            get {
                object obj = ResourceManager.GetObject("_64332___090_hand_point", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64636___server_stanchion_NOK {
            get {
                object obj = ResourceManager.GetObject("_64636___server_stanchion_NOK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64636___server_stanchion_OK {
            get {
                object obj = ResourceManager.GetObject("_64636___server_stanchion_OK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64880___tick {
            get {
                object obj = ResourceManager.GetObject("_64880___tick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64880___tick_kucuk {
            get {
                object obj = ResourceManager.GetObject("_64880___tick_kucuk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64900___green_lights_traffic {
            get {
                object obj = ResourceManager.GetObject("_64900___green_lights_traffic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64901___lights_red_traffic {
            get {
                object obj = ResourceManager.GetObject("_64901___lights_red_traffic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64902___lights_traffic_yellow {
            get {
                object obj = ResourceManager.GetObject("_64902___lights_traffic_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _64991___widgets {
            get {
                object obj = ResourceManager.GetObject("_64991___widgets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _71016___pause {
            get {
                object obj = ResourceManager.GetObject("_71016___pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _71020___play {
            get {
                object obj = ResourceManager.GetObject("_71020___play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _92866___flag_france {
            get {
                object obj = ResourceManager.GetObject("_92866___flag_france", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _92871___flag_germany {
            get {
                object obj = ResourceManager.GetObject("_92871___flag_germany", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _92874___britain_flag_great {
            get {
                object obj = ResourceManager.GetObject("_92874___britain_flag_great", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _93009___flag_turkey {
            get {
                object obj = ResourceManager.GetObject("_93009___flag_turkey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _93012___flag_usa {
            get {
                object obj = ResourceManager.GetObject("_93012___flag_usa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _93116___key_solid {
            get {
                object obj = ResourceManager.GetObject("_93116___key_solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _93177___green_mail {
            get {
                object obj = ResourceManager.GetObject("_93177___green_mail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ac_mavi {
            get {
                object obj = ResourceManager.GetObject("ac_mavi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Baslik {
            get {
                object obj = ResourceManager.GetObject("Baslik", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Baslik_Sag {
            get {
                object obj = ResourceManager.GetObject("Baslik_Sag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Baslik_Sol {
            get {
                object obj = ResourceManager.GetObject("Baslik_Sol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Baslik_Sol_Yeni {
            get {
                object obj = ResourceManager.GetObject("Baslik_Sol_Yeni", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap kapat {
            get {
                object obj = ResourceManager.GetObject("kapat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap kapat_kirmizi {
            get {
                object obj = ResourceManager.GetObject("kapat_kirmizi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Logo_Kucuk {
            get {
                object obj = ResourceManager.GetObject("Logo_Kucuk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
