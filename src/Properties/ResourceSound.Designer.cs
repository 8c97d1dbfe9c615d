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
    internal class ResourceSound {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceSound() {
        }
        
        /// <summary>
        ///   Mengembalikan instance ResourceManager yang di-cache oleh kelas ini.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ArcheryTimerSystem.Properties.ResourceSound", typeof(ResourceSound).Assembly);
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
        ///   Mencari sumber daya yang dilokalkan seperti System.IO.UnmanagedMemoryStream.
        /// </summary>
        internal static System.IO.UnmanagedMemoryStream beep2 {
            get {
                return ResourceManager.GetStream("beep2", resourceCulture);
            }
        }
    }
}
