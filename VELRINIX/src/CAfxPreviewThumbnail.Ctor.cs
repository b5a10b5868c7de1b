internal partial class CAfxPreviewThumbnail {

    //// 機　　能　：　コンストラクタ。ボタン画像リストを読むフォームの型と、そのリソース名・画像名を保持して部品を生成する
    //// 関　　数　：　CAfxPreviewThumbnail.CAfxPreviewThumbnail
    //// 参　　照　：　InitializeComponent
    public CAfxPreviewThumbnail(System.Type typResourceManagerForm,
                                string strResourceImageStreamL, string strImageNameLButtonDef, string strImageNameLButtonInvalid, string strImageNameLButtonOver,
                                string strResourceImageStreamR, string strImageNameRButtonDef, string strImageNameRButtonInvalid, string strImageNameRButtonOver) {
        // Stored as given; no argument is checked, so a null is kept as it is.
        this.m_typResourceManagerForm = typResourceManagerForm;
        // The L group is one resource stream name plus three image names, matched by the R group
        // below.
        this.m_strResourceImageStreamL = strResourceImageStreamL;
        this.m_strImageNameLButtonDef = strImageNameLButtonDef;
        this.m_strImageNameLButtonInvalid = strImageNameLButtonInvalid;
        this.m_strImageNameLButtonOver = strImageNameLButtonOver;
        this.m_strResourceImageStreamR = strResourceImageStreamR;
        this.m_strImageNameRButtonDef = strImageNameRButtonDef;
        this.m_strImageNameRButtonInvalid = strImageNameRButtonInvalid;
        this.m_strImageNameRButtonOver = strImageNameRButtonOver;
        // The fields are set before InitializeComponent, so anything it runs already sees the
        // resource type and names.
        this.InitializeComponent();
    }
}
