namespace SelraTia.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), 
     global::System.Diagnostics.DebuggerNonUserCodeAttribute(), 
     global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelraTia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] C130FPGA_0002_0001Firm_1_0_2_0545 {
            get {
                object obj = ResourceManager.GetObject("C130FPGA_0002_0001Firm_1_0_2_0545", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] C30FPGA_0002_0001Firm_1_0_2_0545 {
            get {
                object obj = ResourceManager.GetObject("C30FPGA_0002_0001Firm_1_0_2_0545", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] C32FPGA_0002_0001Firm_1_0_2_0545 {
            get {
                object obj = ResourceManager.GetObject("C32FPGA_0002_0001Firm_1_0_2_0545", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] CG240_FPGA_06AE_Firm_1_0_0_063F {
            get {
                object obj = ResourceManager.GetObject("CG240_FPGA_06AE_Firm_1_0_0_063F", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] CG240_SECOND_FPGA_06AE {
            get {
                object obj = ResourceManager.GetObject("CG240_SECOND_FPGA_06AE", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] CG510_FPGA_06AE_Firm_1_0_0_063F {
            get {
                object obj = ResourceManager.GetObject("CG510_FPGA_06AE_Firm_1_0_0_063F", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] CG510_SECOND_FPGA_06AE {
            get {
                object obj = ResourceManager.GetObject("CG510_SECOND_FPGA_06AE", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUJAKU_url_1_0_0 {
            get {
                object obj = ResourceManager.GetObject("QUJAKU_url_1_0_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUJAKU_xml_1_0_0 {
            get {
                object obj = ResourceManager.GetObject("QUJAKU_xml_1_0_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sample に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sample {
            get {
                return ResourceManager.GetString("Sample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] url_1_0_2 {
            get {
                object obj = ResourceManager.GetObject("url_1_0_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_C130_14000010 {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_C130_14000010", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_C130C_14000010 {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_C130C_14000010", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_C30_14000010 {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_C30_14000010", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_C30C_14000010 {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_C30C_14000010", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_C32_14000010 {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_C32_14000010", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_C32C_14000010 {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_C32C_14000010", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_CG240_1500001F {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_CG240_1500001F", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_CG240C_1500001F {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_CG240C_1500001F", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_CG510_1500001F {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_CG510_1500001F", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] QUALEVO_CG510C_1500001F {
            get {
                object obj = ResourceManager.GetObject("QUALEVO_CG510C_1500001F", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] xml_1_0_2 {
            get {
                object obj = ResourceManager.GetObject("xml_1_0_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
