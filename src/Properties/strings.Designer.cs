namespace DMWinPE.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // クラスのメンバーを追加または削除する必要がある場合は、.ResX ファイルを編集して、
    // /str オプションと共に ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal strings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DMWinPE.Properties.strings", typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   (このリソース クラスを使用して、厳密に型指定されたすべてのリソース検索をオーバーライドしています)。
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
        ///   Apply に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cancel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理を継続しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmExitWhenWorking {
            get {
                return ResourceManager.GetString("ConfirmExitWhenWorking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバッグモード・解析用 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DebugModeDesc {
            get {
                return ResourceManager.GetString("DebugModeDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効なDMのインストール先パス (config.txtが存在していること)　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DMDirPathDesc {
            get {
                return ResourceManager.GetString("DMDirPathDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   isoイメージのパスが正しく指定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidISOImagePathWarning {
            get {
                return ResourceManager.GetString("InvalidISOImagePathWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブータブルUSB(FAT32)を作る に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MakeBootableUSBDisk {
            get {
                return ResourceManager.GetString("MakeBootableUSBDisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   isoイメージを作る に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MakeISOImage {
            get {
                return ResourceManager.GetString("MakeISOImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォーマット前に選択画面を出さない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoConfirmWarning {
            get {
                return ResourceManager.GetString("NoConfirmWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DeleteMaster Classicが指定したパス上に見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoDMFoundWarning {
            get {
                return ResourceManager.GetString("NoDMFoundWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DMのインストール先を参照する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OpenDMDirPath {
            get {
                return ResourceManager.GetString("OpenDMDirPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   isoイメージの出力先を参照 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OpenISOImageFilePath {
            get {
                return ResourceManager.GetString("OpenISOImageFilePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressingMessageError {
            get {
                return ResourceManager.GetString("ProgressingMessageError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理が完了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressingMessageFinished {
            get {
                return ResourceManager.GetString("ProgressingMessageFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理の必要な入力情報が不足しています に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressingMessageInit {
            get {
                return ResourceManager.GetString("ProgressingMessageInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理中です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressingMessageWorking {
            get {
                return ResourceManager.GetString("ProgressingMessageWorking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定した場所にisoイメージを出力します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SelectISOImageTitle {
            get {
                return ResourceManager.GetString("SelectISOImageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このツールは、DMを実行できるWinPE (x86) を作成するツールです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolDescription {
            get {
                return ResourceManager.GetString("ToolDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WinPE作成ツール に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolTitle {
            get {
                return ResourceManager.GetString("ToolTitle", resourceCulture);
            }
        }
    }
}
