#pragma warning disable 1591

namespace CalbeTro {
	
	
	public partial class Resource {
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f040000
			public const int ic_app = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int ic_file = 2130968577;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f050000
			public const int channel_list = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int channel_search = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int chartlayout = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int menu_afr = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int menu_bar = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int menu_celsius = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int menu_fahrenheit = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int menu_kmh = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int menu_lambda = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int menu_mph = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int menu_psi = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int menudownload = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int menuecu = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int menuevent = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int menuopen = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int menuserie_1 = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int menuserie_2 = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int menuserie_3 = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int menuserie_4 = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int menuseries = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int menuunits = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int serie_1 = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int serie_2 = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int serie_3 = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int serie_4 = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int status_list = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int text_des = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int text_item1 = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int text_time = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int toolbar = 2131034141;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f060000
			public const int cancel_button_image_alpha = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int google_play_services_version = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int status_bar_notification_info_maxnum = 2131099650;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f070000
			public const int browser_actions_context_menu_page = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int browser_actions_context_menu_row = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int ChannelList = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int custom_dialog = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int Main = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int main_toolbar = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int notification_action = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int notification_action_tombstone = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int notification_media_action = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int notification_media_cancel_action = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int notification_template_big_media = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int notification_template_big_media_custom = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int notification_template_big_media_narrow = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int notification_template_big_media_narrow_custom = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int notification_template_custom_big = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int notification_template_icon_group = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int notification_template_lines_media = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int notification_template_media = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int notification_template_media_custom = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int notification_template_part_chronometer = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int notification_template_part_time = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int StatusEvents = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int sub_toolbar = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int activity_main = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int listview_item_presets = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int listview_item_status_events = 2131165209;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f080000
			public const int home = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int status = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int main_menu = 2131230722;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
	}
}

#pragma warning restore 1591
