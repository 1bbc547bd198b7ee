namespace App.Help.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen 
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して 
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("App.Help.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの 
        ///   CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   AggregateEF の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AggregateEF {
            get {
                object obj = ResourceManager.GetObject("AggregateEF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AggregateOutput の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AggregateOutput {
            get {
                object obj = ResourceManager.GetObject("AggregateOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AggregateReload の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AggregateReload {
            get {
                object obj = ResourceManager.GetObject("AggregateReload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AggregateSetting の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AggregateSetting {
            get {
                object obj = ResourceManager.GetObject("AggregateSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AnalysisAddColumn の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AnalysisAddColumn {
            get {
                object obj = ResourceManager.GetObject("AnalysisAddColumn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AnalysisAddException の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AnalysisAddException {
            get {
                object obj = ResourceManager.GetObject("AnalysisAddException", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AnalysisColumnSort の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AnalysisColumnSort {
            get {
                object obj = ResourceManager.GetObject("AnalysisColumnSort", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AnalysisJoinMaster の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AnalysisJoinMaster {
            get {
                object obj = ResourceManager.GetObject("AnalysisJoinMaster", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AnalysisOutput の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AnalysisOutput {
            get {
                object obj = ResourceManager.GetObject("AnalysisOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AnalysisWhatException の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap AnalysisWhatException {
            get {
                object obj = ResourceManager.GetObject("AnalysisWhatException", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CalculationAud の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap CalculationAud {
            get {
                object obj = ResourceManager.GetObject("CalculationAud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CalculationAudOutput の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap CalculationAudOutput {
            get {
                object obj = ResourceManager.GetObject("CalculationAudOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CalculationAudSetting の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap CalculationAudSetting {
            get {
                object obj = ResourceManager.GetObject("CalculationAudSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CalculationDot の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap CalculationDot {
            get {
                object obj = ResourceManager.GetObject("CalculationDot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CalculationDotOutput の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap CalculationDotOutput {
            get {
                object obj = ResourceManager.GetObject("CalculationDotOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CalculationDotSetting の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap CalculationDotSetting {
            get {
                object obj = ResourceManager.GetObject("CalculationDotSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CalculationEtcOutput の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap CalculationEtcOutput {
            get {
                object obj = ResourceManager.GetObject("CalculationEtcOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CalculationEtcSetting の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap CalculationEtcSetting {
            get {
                object obj = ResourceManager.GetObject("CalculationEtcSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   DrillThrough の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap DrillThrough {
            get {
                object obj = ResourceManager.GetObject("DrillThrough", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   HelpButtonImg の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap HelpButtonImg {
            get {
                object obj = ResourceManager.GetObject("HelpButtonImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   TOP_BG の型 System.Drawing.Bitmap のローカライズされたリソースを探します。
        /// </summary>
        public static System.Drawing.Bitmap TOP_BG {
            get {
                object obj = ResourceManager.GetObject("TOP_BG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
