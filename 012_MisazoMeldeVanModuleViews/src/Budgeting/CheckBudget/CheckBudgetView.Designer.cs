namespace Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;

partial class CheckBudgetView
{
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraEditors.GroupControl groupCheck;
    private DevExpress.XtraEditors.GroupControl groupCompare;
    private DevExpress.XtraEditors.GroupControl groupCover;
    private DevExpress.XtraEditors.RadioGroup radioPosts;
    private DevExpress.XtraEditors.LabelControl lblTotalCountCaption;
    private DevExpress.XtraEditors.LabelControl lblTotalCount;
    private DevExpress.XtraEditors.LabelControl lblCalculatedCountCaption;
    private DevExpress.XtraEditors.LabelControl lblCalculatedCount;
    private DevExpress.XtraEditors.LabelControl lblNotCalculatedCountCaption;
    private DevExpress.XtraEditors.LabelControl lblNotCalculatedCount;
    private DevExpress.XtraEditors.LabelControl lblInvalidCountCaption;
    private DevExpress.XtraEditors.LabelControl lblInvalidCount;
    private DevExpress.XtraEditors.LabelControl lblTotalCostCaption;
    private DevExpress.XtraEditors.LabelControl lblTotalCost;
    private DevExpress.XtraEditors.LabelControl lblTotalPriceCaption;
    private DevExpress.XtraEditors.LabelControl lblTotalPrice;
    private DevExpress.XtraEditors.LabelControl lblContributionMarginCaption;
    private DevExpress.XtraEditors.LabelControl lblContributionMargin;
    private DevExpress.XtraEditors.LabelControl lblMarkupPercentCaption;
    private DevExpress.XtraEditors.LabelControl lblMarkupPercent;
    private DevExpress.XtraEditors.LabelControl lblAverageMarkupPercentCaption;
    private DevExpress.XtraEditors.LabelControl lblAverageMarkupPercent;
    private DevExpress.XtraEditors.LabelControl lblMarkupPercentDiffCaption;
    private DevExpress.XtraEditors.LabelControl lblMarkupPercentDiff;
    private DevExpress.XtraEditors.LabelControl lblIncomeDiffCaption;
    private DevExpress.XtraEditors.LabelControl lblIncomeDiff;
    private DevExpress.XtraEditors.LabelControl lblCountCaption;
    private DevExpress.XtraEditors.LabelControl lblDifferenceCaption;
    private DevExpress.XtraEditors.TextEdit txtCount;
    private DevExpress.XtraEditors.TextEdit txtDifference;
    private DevExpress.XtraEditors.SimpleButton btnCompare;
    private DevExpress.XtraEditors.SimpleButton btnCover;
    private DevExpress.XtraGrid.GridControl gridPrevious;
    private DevExpress.XtraGrid.GridControl gridCover;
    private Misazo.MeldeVan.Controls.GridView gridViewPrevious;
    private Misazo.MeldeVan.Controls.GridView gridViewCover;
    private DevExpress.XtraGrid.Columns.GridColumn colPrevProjectName;
    private DevExpress.XtraGrid.Columns.GridColumn colPrevStatus;
    private DevExpress.XtraGrid.Columns.GridColumn colPrevCreated;
    private DevExpress.XtraGrid.Columns.GridColumn colPrevTotalCost;
    private DevExpress.XtraGrid.Columns.GridColumn colPrevTotalPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colPrevContributionMargin;
    private DevExpress.XtraGrid.Columns.GridColumn colPrevMarkupPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colCoverPostNr;
    private DevExpress.XtraGrid.Columns.GridColumn colCoverResourceName;
    private DevExpress.XtraGrid.Columns.GridColumn colCoverCalculatedMarkupPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colCoverResourceMarkupPercent;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        groupCheck = new DevExpress.XtraEditors.GroupControl();
        groupCompare = new DevExpress.XtraEditors.GroupControl();
        groupCover = new DevExpress.XtraEditors.GroupControl();
        radioPosts = new DevExpress.XtraEditors.RadioGroup();
        lblTotalCountCaption = new DevExpress.XtraEditors.LabelControl();
        lblTotalCount = new DevExpress.XtraEditors.LabelControl();
        lblCalculatedCountCaption = new DevExpress.XtraEditors.LabelControl();
        lblCalculatedCount = new DevExpress.XtraEditors.LabelControl();
        lblNotCalculatedCountCaption = new DevExpress.XtraEditors.LabelControl();
        lblNotCalculatedCount = new DevExpress.XtraEditors.LabelControl();
        lblInvalidCountCaption = new DevExpress.XtraEditors.LabelControl();
        lblInvalidCount = new DevExpress.XtraEditors.LabelControl();
        lblTotalCostCaption = new DevExpress.XtraEditors.LabelControl();
        lblTotalCost = new DevExpress.XtraEditors.LabelControl();
        lblTotalPriceCaption = new DevExpress.XtraEditors.LabelControl();
        lblTotalPrice = new DevExpress.XtraEditors.LabelControl();
        lblContributionMarginCaption = new DevExpress.XtraEditors.LabelControl();
        lblContributionMargin = new DevExpress.XtraEditors.LabelControl();
        lblMarkupPercentCaption = new DevExpress.XtraEditors.LabelControl();
        lblMarkupPercent = new DevExpress.XtraEditors.LabelControl();
        lblAverageMarkupPercentCaption = new DevExpress.XtraEditors.LabelControl();
        lblAverageMarkupPercent = new DevExpress.XtraEditors.LabelControl();
        lblMarkupPercentDiffCaption = new DevExpress.XtraEditors.LabelControl();
        lblMarkupPercentDiff = new DevExpress.XtraEditors.LabelControl();
        lblIncomeDiffCaption = new DevExpress.XtraEditors.LabelControl();
        lblIncomeDiff = new DevExpress.XtraEditors.LabelControl();
        lblCountCaption = new DevExpress.XtraEditors.LabelControl();
        lblDifferenceCaption = new DevExpress.XtraEditors.LabelControl();
        txtCount = new DevExpress.XtraEditors.TextEdit();
        txtDifference = new DevExpress.XtraEditors.TextEdit();
        btnCompare = new DevExpress.XtraEditors.SimpleButton();
        btnCover = new DevExpress.XtraEditors.SimpleButton();
        gridPrevious = new DevExpress.XtraGrid.GridControl();
        gridCover = new DevExpress.XtraGrid.GridControl();
        gridViewPrevious = new Misazo.MeldeVan.Controls.GridView();
        gridViewCover = new Misazo.MeldeVan.Controls.GridView();
        colPrevProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
        colPrevStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        colPrevCreated = new DevExpress.XtraGrid.Columns.GridColumn();
        colPrevTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
        colPrevTotalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        colPrevContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        colPrevMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        colCoverPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colCoverResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
        colCoverCalculatedMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        colCoverResourceMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)groupCheck).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupCompare).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupCover).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radioPosts).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtCount).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtDifference).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridPrevious).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewPrevious).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridCover).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewCover).BeginInit();
        groupCheck.SuspendLayout();
        groupCompare.SuspendLayout();
        groupCover.SuspendLayout();
        SuspendLayout();
        // 
        // groupCheck
        // 
        groupCheck.Controls.Add(radioPosts);
        groupCheck.Controls.Add(lblTotalCountCaption);
        groupCheck.Controls.Add(lblTotalCount);
        groupCheck.Controls.Add(lblCalculatedCountCaption);
        groupCheck.Controls.Add(lblCalculatedCount);
        groupCheck.Controls.Add(lblNotCalculatedCountCaption);
        groupCheck.Controls.Add(lblNotCalculatedCount);
        groupCheck.Controls.Add(lblInvalidCountCaption);
        groupCheck.Controls.Add(lblInvalidCount);
        groupCheck.Controls.Add(lblTotalCostCaption);
        groupCheck.Controls.Add(lblTotalCost);
        groupCheck.Controls.Add(lblTotalPriceCaption);
        groupCheck.Controls.Add(lblTotalPrice);
        groupCheck.Controls.Add(lblContributionMarginCaption);
        groupCheck.Controls.Add(lblContributionMargin);
        groupCheck.Controls.Add(lblMarkupPercentCaption);
        groupCheck.Controls.Add(lblMarkupPercent);
        groupCheck.Dock = System.Windows.Forms.DockStyle.Top;
        groupCheck.Location = new System.Drawing.Point(0, 0);
        groupCheck.Name = "groupCheck";
        groupCheck.Size = new System.Drawing.Size(430, 180);
        groupCheck.TabIndex = 0;
        groupCheck.Text = Properties.Resources.CheckBudget;
        // 
        // radioPosts
        // 
        radioPosts.EditValue = 0;
        radioPosts.Location = new System.Drawing.Point(8, 28);
        radioPosts.Name = "radioPosts";
        radioPosts.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, Properties.Resources.AllPosts),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, Properties.Resources.NotCalculatedPosts),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, Properties.Resources.InvalidPosts),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, Properties.Resources.PostsWithFrequency)});
        radioPosts.Size = new System.Drawing.Size(180, 100);
        radioPosts.TabIndex = 0;
        // 
        // lblTotalCountCaption
        // 
        lblTotalCountCaption.Location = new System.Drawing.Point(200, 28);
        lblTotalCountCaption.Name = "lblTotalCountCaption";
        lblTotalCountCaption.Size = new System.Drawing.Size(124, 13);
        lblTotalCountCaption.Text = Properties.Resources.Posts;
        // 
        // lblTotalCount
        // 
        lblTotalCount.Location = new System.Drawing.Point(330, 28);
        lblTotalCount.Name = "lblTotalCount";
        lblTotalCount.Size = new System.Drawing.Size(90, 13);
        // 
        // lblCalculatedCountCaption
        // 
        lblCalculatedCountCaption.Location = new System.Drawing.Point(200, 46);
        lblCalculatedCountCaption.Name = "lblCalculatedCountCaption";
        lblCalculatedCountCaption.Size = new System.Drawing.Size(124, 13);
        lblCalculatedCountCaption.Text = Properties.Resources.Calculated;
        // 
        // lblCalculatedCount
        // 
        lblCalculatedCount.Location = new System.Drawing.Point(330, 46);
        lblCalculatedCount.Name = "lblCalculatedCount";
        lblCalculatedCount.Size = new System.Drawing.Size(90, 13);
        // 
        // lblNotCalculatedCountCaption
        // 
        lblNotCalculatedCountCaption.Location = new System.Drawing.Point(200, 64);
        lblNotCalculatedCountCaption.Name = "lblNotCalculatedCountCaption";
        lblNotCalculatedCountCaption.Size = new System.Drawing.Size(124, 13);
        lblNotCalculatedCountCaption.Text = Properties.Resources.NotCalculated;
        // 
        // lblNotCalculatedCount
        // 
        lblNotCalculatedCount.Location = new System.Drawing.Point(330, 64);
        lblNotCalculatedCount.Name = "lblNotCalculatedCount";
        lblNotCalculatedCount.Size = new System.Drawing.Size(90, 13);
        // 
        // lblInvalidCountCaption
        // 
        lblInvalidCountCaption.Location = new System.Drawing.Point(200, 82);
        lblInvalidCountCaption.Name = "lblInvalidCountCaption";
        lblInvalidCountCaption.Size = new System.Drawing.Size(124, 13);
        lblInvalidCountCaption.Text = Properties.Resources.Invalid;
        // 
        // lblInvalidCount
        // 
        lblInvalidCount.Location = new System.Drawing.Point(330, 82);
        lblInvalidCount.Name = "lblInvalidCount";
        lblInvalidCount.Size = new System.Drawing.Size(90, 13);
        // 
        // lblTotalCostCaption
        // 
        lblTotalCostCaption.Location = new System.Drawing.Point(200, 100);
        lblTotalCostCaption.Name = "lblTotalCostCaption";
        lblTotalCostCaption.Size = new System.Drawing.Size(124, 13);
        lblTotalCostCaption.Text = Properties.Resources.UnitCost;
        // 
        // lblTotalCost
        // 
        lblTotalCost.Location = new System.Drawing.Point(330, 100);
        lblTotalCost.Name = "lblTotalCost";
        lblTotalCost.Size = new System.Drawing.Size(90, 13);
        // 
        // lblTotalPriceCaption
        // 
        lblTotalPriceCaption.Location = new System.Drawing.Point(200, 118);
        lblTotalPriceCaption.Name = "lblTotalPriceCaption";
        lblTotalPriceCaption.Size = new System.Drawing.Size(124, 13);
        lblTotalPriceCaption.Text = Properties.Resources.PostPrice;
        // 
        // lblTotalPrice
        // 
        lblTotalPrice.Location = new System.Drawing.Point(330, 118);
        lblTotalPrice.Name = "lblTotalPrice";
        lblTotalPrice.Size = new System.Drawing.Size(90, 13);
        // 
        // lblContributionMarginCaption
        // 
        lblContributionMarginCaption.Location = new System.Drawing.Point(200, 136);
        lblContributionMarginCaption.Name = "lblContributionMarginCaption";
        lblContributionMarginCaption.Size = new System.Drawing.Size(124, 13);
        lblContributionMarginCaption.Text = Properties.Resources.ContributionMargin;
        // 
        // lblContributionMargin
        // 
        lblContributionMargin.Location = new System.Drawing.Point(330, 136);
        lblContributionMargin.Name = "lblContributionMargin";
        lblContributionMargin.Size = new System.Drawing.Size(90, 13);
        // 
        // lblMarkupPercentCaption
        // 
        lblMarkupPercentCaption.Location = new System.Drawing.Point(200, 154);
        lblMarkupPercentCaption.Name = "lblMarkupPercentCaption";
        lblMarkupPercentCaption.Size = new System.Drawing.Size(124, 13);
        lblMarkupPercentCaption.Text = Properties.Resources.MarkupPercent;
        // 
        // lblMarkupPercent
        // 
        lblMarkupPercent.Location = new System.Drawing.Point(330, 154);
        lblMarkupPercent.Name = "lblMarkupPercent";
        lblMarkupPercent.Size = new System.Drawing.Size(90, 13);
        // 
        // groupCompare
        // 
        groupCompare.Controls.Add(lblCountCaption);
        groupCompare.Controls.Add(txtCount);
        groupCompare.Controls.Add(btnCompare);
        groupCompare.Controls.Add(gridPrevious);
        groupCompare.Controls.Add(lblAverageMarkupPercentCaption);
        groupCompare.Controls.Add(lblAverageMarkupPercent);
        groupCompare.Controls.Add(lblMarkupPercentDiffCaption);
        groupCompare.Controls.Add(lblMarkupPercentDiff);
        groupCompare.Controls.Add(lblIncomeDiffCaption);
        groupCompare.Controls.Add(lblIncomeDiff);
        groupCompare.Dock = System.Windows.Forms.DockStyle.Top;
        groupCompare.Location = new System.Drawing.Point(0, 180);
        groupCompare.Name = "groupCompare";
        groupCompare.Size = new System.Drawing.Size(430, 256);
        groupCompare.TabIndex = 1;
        groupCompare.Text = Properties.Resources.CompareWithPreviousProjects;
        // 
        // lblCountCaption
        // 
        lblCountCaption.Location = new System.Drawing.Point(8, 28);
        lblCountCaption.Name = "lblCountCaption";
        lblCountCaption.Size = new System.Drawing.Size(76, 13);
        lblCountCaption.Text = Properties.Resources.Projects;
        // 
        // txtCount
        // 
        txtCount.EditValue = 5;
        txtCount.Location = new System.Drawing.Point(90, 25);
        txtCount.Name = "txtCount";
        txtCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        txtCount.Size = new System.Drawing.Size(60, 20);
        txtCount.TabIndex = 1;
        // 
        // btnCompare
        // 
        btnCompare.Location = new System.Drawing.Point(160, 24);
        btnCompare.Name = "btnCompare";
        btnCompare.Size = new System.Drawing.Size(90, 22);
        btnCompare.TabIndex = 2;
        btnCompare.Text = Properties.Resources.Compare;
        // 
        // gridPrevious
        // 
        gridPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        gridPrevious.Location = new System.Drawing.Point(8, 52);
        gridPrevious.MainView = gridViewPrevious;
        gridPrevious.Name = "gridPrevious";
        gridPrevious.Size = new System.Drawing.Size(414, 136);
        gridPrevious.TabIndex = 3;
        gridPrevious.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridViewPrevious});
        // 
        // gridViewPrevious
        // 
        gridViewPrevious.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colPrevProjectName,
            colPrevStatus,
            colPrevCreated,
            colPrevTotalCost,
            colPrevTotalPrice,
            colPrevContributionMargin,
            colPrevMarkupPercent});
        gridViewPrevious.GridControl = gridPrevious;
        gridViewPrevious.Name = "gridViewPrevious";
        gridViewPrevious.OptionsBehavior.Editable = false;
        gridViewPrevious.OptionsView.ShowGroupPanel = false;
        // 
        // colPrevProjectName
        // 
        colPrevProjectName.Caption = Properties.Resources.Project;
        colPrevProjectName.FieldName = "ProjectName";
        colPrevProjectName.Name = "colPrevProjectName";
        colPrevProjectName.Visible = true;
        colPrevProjectName.VisibleIndex = 0;
        // 
        // colPrevStatus
        // 
        colPrevStatus.Caption = Properties.Resources.Status;
        colPrevStatus.FieldName = "Status";
        colPrevStatus.Name = "colPrevStatus";
        colPrevStatus.Visible = true;
        colPrevStatus.VisibleIndex = 1;
        // 
        // colPrevCreated
        // 
        colPrevCreated.Caption = Properties.Resources.Created;
        colPrevCreated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colPrevCreated.DisplayFormat.FormatString = "d";
        colPrevCreated.FieldName = "Created";
        colPrevCreated.Name = "colPrevCreated";
        colPrevCreated.Visible = true;
        colPrevCreated.VisibleIndex = 2;
        // 
        // colPrevTotalCost
        // 
        colPrevTotalCost.Caption = Properties.Resources.UnitCost;
        colPrevTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrevTotalCost.DisplayFormat.FormatString = "n2";
        colPrevTotalCost.FieldName = "TotalCost";
        colPrevTotalCost.Name = "colPrevTotalCost";
        colPrevTotalCost.Visible = true;
        colPrevTotalCost.VisibleIndex = 3;
        // 
        // colPrevTotalPrice
        // 
        colPrevTotalPrice.Caption = Properties.Resources.PostPrice;
        colPrevTotalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrevTotalPrice.DisplayFormat.FormatString = "n2";
        colPrevTotalPrice.FieldName = "TotalPrice";
        colPrevTotalPrice.Name = "colPrevTotalPrice";
        colPrevTotalPrice.Visible = true;
        colPrevTotalPrice.VisibleIndex = 4;
        // 
        // colPrevContributionMargin
        // 
        colPrevContributionMargin.Caption = Properties.Resources.ContributionMargin;
        colPrevContributionMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrevContributionMargin.DisplayFormat.FormatString = "n2";
        colPrevContributionMargin.FieldName = "ContributionMargin";
        colPrevContributionMargin.Name = "colPrevContributionMargin";
        colPrevContributionMargin.Visible = true;
        colPrevContributionMargin.VisibleIndex = 5;
        // 
        // colPrevMarkupPercent
        // 
        colPrevMarkupPercent.Caption = Properties.Resources.MarkupPercent;
        colPrevMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrevMarkupPercent.DisplayFormat.FormatString = "n2";
        colPrevMarkupPercent.FieldName = "MarkupPercent";
        colPrevMarkupPercent.Name = "colPrevMarkupPercent";
        colPrevMarkupPercent.Visible = true;
        colPrevMarkupPercent.VisibleIndex = 6;
        // 
        // lblAverageMarkupPercentCaption
        // 
        lblAverageMarkupPercentCaption.Location = new System.Drawing.Point(8, 196);
        lblAverageMarkupPercentCaption.Name = "lblAverageMarkupPercentCaption";
        lblAverageMarkupPercentCaption.Size = new System.Drawing.Size(136, 13);
        lblAverageMarkupPercentCaption.Text = Properties.Resources.AverageMarkupPercent;
        // 
        // lblAverageMarkupPercent
        // 
        lblAverageMarkupPercent.Location = new System.Drawing.Point(150, 196);
        lblAverageMarkupPercent.Name = "lblAverageMarkupPercent";
        lblAverageMarkupPercent.Size = new System.Drawing.Size(90, 13);
        // 
        // lblMarkupPercentDiffCaption
        // 
        lblMarkupPercentDiffCaption.Location = new System.Drawing.Point(8, 214);
        lblMarkupPercentDiffCaption.Name = "lblMarkupPercentDiffCaption";
        lblMarkupPercentDiffCaption.Size = new System.Drawing.Size(136, 13);
        lblMarkupPercentDiffCaption.Text = Properties.Resources.MarkupPercentDifference;
        // 
        // lblMarkupPercentDiff
        // 
        lblMarkupPercentDiff.Location = new System.Drawing.Point(150, 214);
        lblMarkupPercentDiff.Name = "lblMarkupPercentDiff";
        lblMarkupPercentDiff.Size = new System.Drawing.Size(90, 13);
        // 
        // lblIncomeDiffCaption
        // 
        lblIncomeDiffCaption.Location = new System.Drawing.Point(8, 232);
        lblIncomeDiffCaption.Name = "lblIncomeDiffCaption";
        lblIncomeDiffCaption.Size = new System.Drawing.Size(136, 13);
        lblIncomeDiffCaption.Text = Properties.Resources.IncomeDifference;
        // 
        // lblIncomeDiff
        // 
        lblIncomeDiff.Location = new System.Drawing.Point(150, 232);
        lblIncomeDiff.Name = "lblIncomeDiff";
        lblIncomeDiff.Size = new System.Drawing.Size(90, 13);
        // 
        // groupCover
        // 
        groupCover.Controls.Add(lblDifferenceCaption);
        groupCover.Controls.Add(txtDifference);
        groupCover.Controls.Add(btnCover);
        groupCover.Controls.Add(gridCover);
        groupCover.Dock = System.Windows.Forms.DockStyle.Fill;
        groupCover.Location = new System.Drawing.Point(0, 436);
        groupCover.Name = "groupCover";
        groupCover.Size = new System.Drawing.Size(430, 214);
        groupCover.TabIndex = 2;
        groupCover.Text = Properties.Resources.CoverDeviation;
        // 
        // lblDifferenceCaption
        // 
        lblDifferenceCaption.Location = new System.Drawing.Point(8, 28);
        lblDifferenceCaption.Name = "lblDifferenceCaption";
        lblDifferenceCaption.Size = new System.Drawing.Size(76, 13);
        lblDifferenceCaption.Text = Properties.Resources.DeviationPercent;
        // 
        // txtDifference
        // 
        txtDifference.EditValue = 0m;
        txtDifference.Location = new System.Drawing.Point(90, 25);
        txtDifference.Name = "txtDifference";
        txtDifference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        txtDifference.Size = new System.Drawing.Size(60, 20);
        txtDifference.TabIndex = 1;
        // 
        // btnCover
        // 
        btnCover.Location = new System.Drawing.Point(160, 24);
        btnCover.Name = "btnCover";
        btnCover.Size = new System.Drawing.Size(90, 22);
        btnCover.TabIndex = 2;
        btnCover.Text = Properties.Resources.Show;
        // 
        // gridCover
        // 
        gridCover.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        gridCover.Location = new System.Drawing.Point(8, 52);
        gridCover.MainView = gridViewCover;
        gridCover.Name = "gridCover";
        gridCover.Size = new System.Drawing.Size(414, 154);
        gridCover.TabIndex = 3;
        gridCover.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridViewCover});
        // 
        // gridViewCover
        // 
        gridViewCover.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colCoverPostNr,
            colCoverResourceName,
            colCoverCalculatedMarkupPercent,
            colCoverResourceMarkupPercent});
        gridViewCover.GridControl = gridCover;
        gridViewCover.Name = "gridViewCover";
        gridViewCover.OptionsBehavior.Editable = false;
        gridViewCover.OptionsView.ShowGroupPanel = false;
        // 
        // colCoverPostNr
        // 
        colCoverPostNr.Caption = Properties.Resources.PostNr;
        colCoverPostNr.FieldName = "PostNr";
        colCoverPostNr.Name = "colCoverPostNr";
        colCoverPostNr.Visible = true;
        colCoverPostNr.VisibleIndex = 0;
        // 
        // colCoverResourceName
        // 
        colCoverResourceName.Caption = Properties.Resources.Resource;
        colCoverResourceName.FieldName = "ResourceName";
        colCoverResourceName.Name = "colCoverResourceName";
        colCoverResourceName.Visible = true;
        colCoverResourceName.VisibleIndex = 1;
        // 
        // colCoverCalculatedMarkupPercent
        // 
        colCoverCalculatedMarkupPercent.Caption = Properties.Resources.CalculatedMarkupPercent;
        colCoverCalculatedMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colCoverCalculatedMarkupPercent.DisplayFormat.FormatString = "n2";
        colCoverCalculatedMarkupPercent.FieldName = "CalculatedMarkupPercent";
        colCoverCalculatedMarkupPercent.Name = "colCoverCalculatedMarkupPercent";
        colCoverCalculatedMarkupPercent.Visible = true;
        colCoverCalculatedMarkupPercent.VisibleIndex = 2;
        // 
        // colCoverResourceMarkupPercent
        // 
        colCoverResourceMarkupPercent.Caption = Properties.Resources.ResourceMarkupPercent;
        colCoverResourceMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colCoverResourceMarkupPercent.DisplayFormat.FormatString = "n2";
        colCoverResourceMarkupPercent.FieldName = "ResourceMarkupPercent";
        colCoverResourceMarkupPercent.Name = "colCoverResourceMarkupPercent";
        colCoverResourceMarkupPercent.Visible = true;
        colCoverResourceMarkupPercent.VisibleIndex = 3;
        // 
        // CheckBudgetView
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(groupCover);
        Controls.Add(groupCompare);
        Controls.Add(groupCheck);
        Name = "CheckBudgetView";
        Size = new System.Drawing.Size(430, 650);
        ((System.ComponentModel.ISupportInitialize)groupCheck).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupCompare).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupCover).EndInit();
        ((System.ComponentModel.ISupportInitialize)radioPosts).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtCount).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtDifference).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridPrevious).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewPrevious).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridCover).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewCover).EndInit();
        groupCheck.ResumeLayout(false);
        groupCompare.ResumeLayout(false);
        groupCover.ResumeLayout(false);
        ResumeLayout(false);
    }
}
