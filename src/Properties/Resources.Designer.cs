namespace ArcheryTimerSystem.Properties {
    /// <summary>
    ///   Kelas resource strongly-typed, untuk mencari teks yang dilokalkan dsb.
    /// </summary>
    // Kelas ini dibuat secara otomatis oleh kelas StronglyTypedResourceBuilder
    // melalui alat seperti ResGen atau Visual Studio.
    // Untuk menambah atau menghapus anggota, edit berkas .ResX Anda lalu jalankan ulang ResGen
    // dengan opsi /str, atau bangun ulang proyek VS Anda.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Mengembalikan instance ResourceManager yang di-cache oleh kelas ini.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ArcheryTimerSystem.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Mengganti properti CurrentUICulture thread saat ini untuk semua
        ///   pencarian sumber daya menggunakan kelas resource strongly-typed ini.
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
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _4archerGIF {
            get {
                object obj = ResourceManager.GetObject("4archerGIF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ads {
            get {
                object obj = ResourceManager.GetObject("ads", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AllArrow {
            get {
                object obj = ResourceManager.GetObject("AllArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AllArrow2 {
            get {
                object obj = ResourceManager.GetObject("AllArrow2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap chronometer__1_ {
            get {
                object obj = ResourceManager.GetObject("chronometer (1)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Close {
            get {
                object obj = ResourceManager.GetObject("Close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Cool_Text {
            get {
                object obj = ResourceManager.GetObject("Cool Text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Cool_Text2 {
            get {
                object obj = ResourceManager.GetObject("Cool Text2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Cool_Text3 {
            get {
                object obj = ResourceManager.GetObject("Cool Text3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap coollogo_com_8486810 {
            get {
                object obj = ResourceManager.GetObject("coollogo_com-8486810", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap finish2 {
            get {
                object obj = ResourceManager.GetObject("finish2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left {
            get {
                object obj = ResourceManager.GetObject("left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap logoTransparent {
            get {
                object obj = ResourceManager.GetObject("logoTransparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap maximize2 {
            get {
                object obj = ResourceManager.GetObject("maximize2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap maximize3 {
            get {
                object obj = ResourceManager.GetObject("maximize3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap menu2 {
            get {
                object obj = ResourceManager.GetObject("menu2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Minimize1 {
            get {
                object obj = ResourceManager.GetObject("Minimize1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Normal {
            get {
                object obj = ResourceManager.GetObject("Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap paint {
            get {
                object obj = ResourceManager.GetObject("paint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap quarter_of_an_hour {
            get {
                object obj = ResourceManager.GetObject("quarter-of-an-hour", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap right {
            get {
                object obj = ResourceManager.GetObject("right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sagittarius_sign_of_an_archerV2 {
            get {
                object obj = ResourceManager.GetObject("sagittarius-sign-of-an-archerV2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap settings {
            get {
                object obj = ResourceManager.GetObject("settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap settings__1_ {
            get {
                object obj = ResourceManager.GetObject("settings (1)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap speaker {
            get {
                object obj = ResourceManager.GetObject("speaker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap speakerWhite {
            get {
                object obj = ResourceManager.GetObject("speakerWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap start2 {
            get {
                object obj = ResourceManager.GetObject("start2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap target {
            get {
                object obj = ResourceManager.GetObject("target", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap target__2_ {
            get {
                object obj = ResourceManager.GetObject("target (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap target1 {
            get {
                object obj = ResourceManager.GetObject("target1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap textfx {
            get {
                object obj = ResourceManager.GetObject("textfx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap time__2_ {
            get {
                object obj = ResourceManager.GetObject("time (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap up {
            get {
                object obj = ResourceManager.GetObject("up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap user {
            get {
                object obj = ResourceManager.GetObject("user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Mencari sumber daya yang dilokalkan seperti System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap user1 {
            get {
                object obj = ResourceManager.GetObject("user1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
