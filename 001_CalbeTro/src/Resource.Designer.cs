#pragma warning disable 1591

namespace CalbeTro {
	
	
	public partial class Resource {
		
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
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
	}
}

#pragma warning restore 1591
