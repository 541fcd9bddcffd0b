namespace TorraRa
{
    /// <summary>
    /// ドキュメントの描画状態。GLの初期化そのものはLogo3DGLControl.OnLoadが行い、
    /// ここはフォームの読み込み後に初期化が要求されたことだけを保持する。
    /// </summary>
    public class Logo3DRenderer
    {
        /// <summary>
        /// MainForm's Load handler sets this to true when a document exists.
        /// </summary>
        public bool InitializeInvokeRequired { get; set; }
    }
}
