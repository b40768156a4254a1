#pragma warning disable 1591

namespace Tallara.MiniApp.Droid {
    
    
    public partial class Resource {
        
        public partial class Id {
            
            // aapt resource value: 0x7f08008c
            public static int feedbackContainer = 2131230860;
            
            // aapt resource value: 0x7f08008d
            public static int feedbackItemBlacklist = 2131230861;
            
            // aapt resource value: 0x7f08008e
            public static int feedbackItemIgnore = 2131230862;
            
            // aapt resource value: 0x7f08008f
            public static int feedbackItemReport = 2131230863;
            
            // aapt resource value: 0x7f0800d0
            public static int miniappContainer = 2131230928;
            
            // aapt resource value: 0x7f0800d1
            public static int miniappInfo = 2131230929;
            
            // aapt resource value: 0x7f0800d2
            public static int miniappInfoDisplayName = 2131230930;
            
            // aapt resource value: 0x7f0800d3
            public static int miniappInfoIcon = 2131230931;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7f0b001c
            public static int activity_miniapp_classroom = 2131427356;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public partial class Xml {
            
            // aapt resource value: 0x7f0f0000
            public static int image_share_filepaths = 2131689472;
            
            // aapt resource value: 0x7f0f0001
            public static int xamarin_essentials_fileprovider_file_paths = 2131689473;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
        
        public partial class Styleable {
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
