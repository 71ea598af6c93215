namespace MRXDataCollector.OptionsForm
{
    partial class UsageLogGroupPlacemarkDescriptorColorOptionsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
			
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///Required method for Designer support - do not modify 
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.colorsPreviewGroupBox = new System.Windows.Forms.GroupBox();
            this.colorsPreviewPanel = new System.Windows.Forms.Panel();
            this.colorsPreviewPieChartPictureBox = new System.Windows.Forms.PictureBox();
            this.colorsPreviewLineGraphPictureBox = new System.Windows.Forms.PictureBox();
            this.colorsPreviewBarChartPictureBox = new System.Windows.Forms.PictureBox();
            this.colorsPreviewGainValueLabel = new System.Windows.Forms.Label();
            this.colorsPreviewDepthValueLabel = new System.Windows.Forms.Label();
            this.colorsPreviewSessionIdValueLabel = new System.Windows.Forms.Label();
            this.colorsPreviewGainTitleLabel = new System.Windows.Forms.Label();
            this.colorsPreviewDepthTitleLabel = new System.Windows.Forms.Label();
            this.colorsPreviewSessionIdTitleLabel = new System.Windows.Forms.Label();
            this.backgroundColorButton = new System.Windows.Forms.Button();
            this.backgroundColorLabel = new System.Windows.Forms.Label();
            this.pieChartInactivePortionColorButton = new System.Windows.Forms.Button();
            this.pieChartInactivePortionColorLabel = new System.Windows.Forms.Label();
            this.pieChartActivePortionColorButton = new System.Windows.Forms.Button();
            this.pieChartActivePortionColorLabel = new System.Windows.Forms.Label();
            this.lineChartPointColorButton = new System.Windows.Forms.Button();
            this.lineChartPointColorLabel = new System.Windows.Forms.Label();
            this.lineChartLineColorButton = new System.Windows.Forms.Button();
            this.lineChartLineColorLabel = new System.Windows.Forms.Label();
            this.barChartBarColorButton = new System.Windows.Forms.Button();
            this.barChartBarColorLabel = new System.Windows.Forms.Label();
            this.chartAxisValueTextColorButton = new System.Windows.Forms.Button();
            this.chartAxisValueTextColorLabel = new System.Windows.Forms.Label();
            this.chartAxisTitleAndLegendLabelTextColorButton = new System.Windows.Forms.Button();
            this.chartAxisTitleAndLegendLabelTextColorLabel = new System.Windows.Forms.Label();
            this.chartTitleTextColorButton = new System.Windows.Forms.Button();
            this.chartTitleTextColorLabel = new System.Windows.Forms.Label();
            this.chartGridLineColorButton = new System.Windows.Forms.Button();
            this.chartGridLineColorLabel = new System.Windows.Forms.Label();
            this.dataTextColorButton = new System.Windows.Forms.Button();
            this.dataTextColorLabel = new System.Windows.Forms.Label();
            this.dataLabelTextColorButton = new System.Windows.Forms.Button();
            this.dataLabelTextColorLabel = new System.Windows.Forms.Label();
            this.colorsPreviewGroupBox.SuspendLayout();
            this.colorsPreviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorsPreviewPieChartPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorsPreviewLineGraphPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorsPreviewBarChartPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // colorsPreviewGroupBox
            // 
            this.colorsPreviewGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorsPreviewGroupBox.Controls.Add(this.colorsPreviewPanel);
            this.colorsPreviewGroupBox.Location = new System.Drawing.Point(309, 211);
            this.colorsPreviewGroupBox.Margin = new System.Windows.Forms.Padding(6);
            this.colorsPreviewGroupBox.Name = "colorsPreviewGroupBox";
            this.colorsPreviewGroupBox.Padding = new System.Windows.Forms.Padding(6);
            this.colorsPreviewGroupBox.Size = new System.Drawing.Size(445, 283);
            this.colorsPreviewGroupBox.TabIndex = 36;
            this.colorsPreviewGroupBox.TabStop = false;
            this.colorsPreviewGroupBox.Text = "Colors Preview";
            // 
            // colorsPreviewPanel
            // 
            this.colorsPreviewPanel.BackColor = System.Drawing.Color.Navy;
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewPieChartPictureBox);
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewLineGraphPictureBox);
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewBarChartPictureBox);
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewGainValueLabel);
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewDepthValueLabel);
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewSessionIdValueLabel);
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewGainTitleLabel);
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewDepthTitleLabel);
            this.colorsPreviewPanel.Controls.Add(this.colorsPreviewSessionIdTitleLabel);
            this.colorsPreviewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorsPreviewPanel.Location = new System.Drawing.Point(6, 19);
            this.colorsPreviewPanel.Name = "colorsPreviewPanel";
            this.colorsPreviewPanel.Size = new System.Drawing.Size(433, 258);
            this.colorsPreviewPanel.TabIndex = 0;
            // 
            // colorsPreviewPieChartPictureBox
            // 
            this.colorsPreviewPieChartPictureBox.Image = global::MRXDataCollector.Properties.Resources.Pie_Chart_Custom_Colors_Sample;
            this.colorsPreviewPieChartPictureBox.Location = new System.Drawing.Point(3, 156);
            this.colorsPreviewPieChartPictureBox.Name = "colorsPreviewPieChartPictureBox";
            this.colorsPreviewPieChartPictureBox.Size = new System.Drawing.Size(179, 99);
            this.colorsPreviewPieChartPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.colorsPreviewPieChartPictureBox.TabIndex = 1;
            this.colorsPreviewPieChartPictureBox.TabStop = false;
            // 
            // colorsPreviewLineGraphPictureBox
            // 
            this.colorsPreviewLineGraphPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorsPreviewLineGraphPictureBox.Image = global::MRXDataCollector.Properties.Resources.Line_Graph_Custom_Colors_Sample;
            this.colorsPreviewLineGraphPictureBox.Location = new System.Drawing.Point(188, 3);
            this.colorsPreviewLineGraphPictureBox.Name = "colorsPreviewLineGraphPictureBox";
            this.colorsPreviewLineGraphPictureBox.Size = new System.Drawing.Size(241, 252);
            this.colorsPreviewLineGraphPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.colorsPreviewLineGraphPictureBox.TabIndex = 1;
            this.colorsPreviewLineGraphPictureBox.TabStop = false;
            // 
            // colorsPreviewBarChartPictureBox
            // 
            this.colorsPreviewBarChartPictureBox.Image = global::MRXDataCollector.Properties.Resources.Bar_Chart_Custom_Colors_Sample;
            this.colorsPreviewBarChartPictureBox.Location = new System.Drawing.Point(6, 60);
            this.colorsPreviewBarChartPictureBox.Name = "colorsPreviewBarChartPictureBox";
            this.colorsPreviewBarChartPictureBox.Size = new System.Drawing.Size(176, 90);
            this.colorsPreviewBarChartPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.colorsPreviewBarChartPictureBox.TabIndex = 1;
            this.colorsPreviewBarChartPictureBox.TabStop = false;
            // 
            // colorsPreviewGainValueLabel
            // 
            this.colorsPreviewGainValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorsPreviewGainValueLabel.ForeColor = System.Drawing.Color.White;
            this.colorsPreviewGainValueLabel.Location = new System.Drawing.Point(109, 32);
            this.colorsPreviewGainValueLabel.Name = "colorsPreviewGainValueLabel";
            this.colorsPreviewGainValueLabel.Size = new System.Drawing.Size(73, 16);
            this.colorsPreviewGainValueLabel.TabIndex = 0;
            this.colorsPreviewGainValueLabel.Text = "9 Amps";
            this.colorsPreviewGainValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // colorsPreviewDepthValueLabel
            // 
            this.colorsPreviewDepthValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorsPreviewDepthValueLabel.ForeColor = System.Drawing.Color.White;
            this.colorsPreviewDepthValueLabel.Location = new System.Drawing.Point(109, 16);
            this.colorsPreviewDepthValueLabel.Name = "colorsPreviewDepthValueLabel";
            this.colorsPreviewDepthValueLabel.Size = new System.Drawing.Size(73, 16);
            this.colorsPreviewDepthValueLabel.TabIndex = 0;
            this.colorsPreviewDepthValueLabel.Text = "5 m";
            this.colorsPreviewDepthValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // colorsPreviewSessionIdValueLabel
            // 
            this.colorsPreviewSessionIdValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorsPreviewSessionIdValueLabel.ForeColor = System.Drawing.Color.White;
            this.colorsPreviewSessionIdValueLabel.Location = new System.Drawing.Point(109, 0);
            this.colorsPreviewSessionIdValueLabel.Name = "colorsPreviewSessionIdValueLabel";
            this.colorsPreviewSessionIdValueLabel.Size = new System.Drawing.Size(73, 16);
            this.colorsPreviewSessionIdValueLabel.TabIndex = 0;
            this.colorsPreviewSessionIdValueLabel.Text = "1";
            this.colorsPreviewSessionIdValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // colorsPreviewGainTitleLabel
            // 
            this.colorsPreviewGainTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorsPreviewGainTitleLabel.ForeColor = System.Drawing.Color.Gold;
            this.colorsPreviewGainTitleLabel.Location = new System.Drawing.Point(3, 32);
            this.colorsPreviewGainTitleLabel.Name = "colorsPreviewGainTitleLabel";
            this.colorsPreviewGainTitleLabel.Size = new System.Drawing.Size(100, 16);
            this.colorsPreviewGainTitleLabel.TabIndex = 0;
            this.colorsPreviewGainTitleLabel.Text = "Gain:";
            this.colorsPreviewGainTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorsPreviewDepthTitleLabel
            // 
            this.colorsPreviewDepthTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorsPreviewDepthTitleLabel.ForeColor = System.Drawing.Color.Gold;
            this.colorsPreviewDepthTitleLabel.Location = new System.Drawing.Point(3, 16);
            this.colorsPreviewDepthTitleLabel.Name = "colorsPreviewDepthTitleLabel";
            this.colorsPreviewDepthTitleLabel.Size = new System.Drawing.Size(100, 16);
            this.colorsPreviewDepthTitleLabel.TabIndex = 0;
            this.colorsPreviewDepthTitleLabel.Text = "Depth:";
            this.colorsPreviewDepthTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorsPreviewSessionIdTitleLabel
            // 
            this.colorsPreviewSessionIdTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorsPreviewSessionIdTitleLabel.ForeColor = System.Drawing.Color.Gold;
            this.colorsPreviewSessionIdTitleLabel.Location = new System.Drawing.Point(3, 0);
            this.colorsPreviewSessionIdTitleLabel.Name = "colorsPreviewSessionIdTitleLabel";
            this.colorsPreviewSessionIdTitleLabel.Size = new System.Drawing.Size(100, 16);
            this.colorsPreviewSessionIdTitleLabel.TabIndex = 0;
            this.colorsPreviewSessionIdTitleLabel.Text = "Session ID:";
            this.colorsPreviewSessionIdTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // backgroundColorButton
            // 
            this.backgroundColorButton.BackColor = System.Drawing.Color.Navy;
            this.backgroundColorButton.Location = new System.Drawing.Point(265, 9);
            this.backgroundColorButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.backgroundColorButton.Name = "backgroundColorButton";
            this.backgroundColorButton.Size = new System.Drawing.Size(32, 32);
            this.backgroundColorButton.TabIndex = 35;
            this.backgroundColorButton.UseVisualStyleBackColor = false;
            this.backgroundColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // backgroundColorLabel
            // 
            this.backgroundColorLabel.Location = new System.Drawing.Point(9, 14);
            this.backgroundColorLabel.Name = "backgroundColorLabel";
            this.backgroundColorLabel.Size = new System.Drawing.Size(250, 23);
            this.backgroundColorLabel.TabIndex = 34;
            this.backgroundColorLabel.Text = "Background Color:";
            this.backgroundColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pieChartInactivePortionColorButton
            // 
            this.pieChartInactivePortionColorButton.BackColor = System.Drawing.Color.DarkCyan;
            this.pieChartInactivePortionColorButton.Location = new System.Drawing.Point(265, 375);
            this.pieChartInactivePortionColorButton.Margin = new System.Windows.Forms.Padding(3, 3, 6, 6);
            this.pieChartInactivePortionColorButton.Name = "pieChartInactivePortionColorButton";
            this.pieChartInactivePortionColorButton.Size = new System.Drawing.Size(32, 32);
            this.pieChartInactivePortionColorButton.TabIndex = 30;
            this.pieChartInactivePortionColorButton.UseVisualStyleBackColor = false;
            this.pieChartInactivePortionColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // pieChartInactivePortionColorLabel
            // 
            this.pieChartInactivePortionColorLabel.Location = new System.Drawing.Point(9, 380);
            this.pieChartInactivePortionColorLabel.Name = "pieChartInactivePortionColorLabel";
            this.pieChartInactivePortionColorLabel.Size = new System.Drawing.Size(250, 23);
            this.pieChartInactivePortionColorLabel.TabIndex = 22;
            this.pieChartInactivePortionColorLabel.Text = "Pie Chart Inactive Portion Color:";
            this.pieChartInactivePortionColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pieChartActivePortionColorButton
            // 
            this.pieChartActivePortionColorButton.BackColor = System.Drawing.Color.Cyan;
            this.pieChartActivePortionColorButton.Location = new System.Drawing.Point(265, 337);
            this.pieChartActivePortionColorButton.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
            this.pieChartActivePortionColorButton.Name = "pieChartActivePortionColorButton";
            this.pieChartActivePortionColorButton.Size = new System.Drawing.Size(32, 32);
            this.pieChartActivePortionColorButton.TabIndex = 27;
            this.pieChartActivePortionColorButton.UseVisualStyleBackColor = false;
            this.pieChartActivePortionColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // pieChartActivePortionColorLabel
            // 
            this.pieChartActivePortionColorLabel.Location = new System.Drawing.Point(9, 342);
            this.pieChartActivePortionColorLabel.Name = "pieChartActivePortionColorLabel";
            this.pieChartActivePortionColorLabel.Size = new System.Drawing.Size(250, 23);
            this.pieChartActivePortionColorLabel.TabIndex = 21;
            this.pieChartActivePortionColorLabel.Text = "Pie Chart Active Portion Color:";
            this.pieChartActivePortionColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lineChartPointColorButton
            // 
            this.lineChartPointColorButton.BackColor = System.Drawing.Color.Lime;
            this.lineChartPointColorButton.Location = new System.Drawing.Point(265, 293);
            this.lineChartPointColorButton.Margin = new System.Windows.Forms.Padding(3, 3, 6, 6);
            this.lineChartPointColorButton.Name = "lineChartPointColorButton";
            this.lineChartPointColorButton.Size = new System.Drawing.Size(32, 32);
            this.lineChartPointColorButton.TabIndex = 33;
            this.lineChartPointColorButton.UseVisualStyleBackColor = false;
            this.lineChartPointColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // lineChartPointColorLabel
            // 
            this.lineChartPointColorLabel.Location = new System.Drawing.Point(9, 298);
            this.lineChartPointColorLabel.Name = "lineChartPointColorLabel";
            this.lineChartPointColorLabel.Size = new System.Drawing.Size(250, 23);
            this.lineChartPointColorLabel.TabIndex = 19;
            this.lineChartPointColorLabel.Text = "Line Chart Point Color:";
            this.lineChartPointColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lineChartLineColorButton
            // 
            this.lineChartLineColorButton.BackColor = System.Drawing.Color.Magenta;
            this.lineChartLineColorButton.Location = new System.Drawing.Point(265, 255);
            this.lineChartLineColorButton.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
            this.lineChartLineColorButton.Name = "lineChartLineColorButton";
            this.lineChartLineColorButton.Size = new System.Drawing.Size(32, 32);
            this.lineChartLineColorButton.TabIndex = 23;
            this.lineChartLineColorButton.UseVisualStyleBackColor = false;
            this.lineChartLineColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // lineChartLineColorLabel
            // 
            this.lineChartLineColorLabel.Location = new System.Drawing.Point(9, 260);
            this.lineChartLineColorLabel.Name = "lineChartLineColorLabel";
            this.lineChartLineColorLabel.Size = new System.Drawing.Size(250, 23);
            this.lineChartLineColorLabel.TabIndex = 18;
            this.lineChartLineColorLabel.Text = "Line Chart Line Color:";
            this.lineChartLineColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // barChartBarColorButton
            // 
            this.barChartBarColorButton.BackColor = System.Drawing.Color.Yellow;
            this.barChartBarColorButton.Location = new System.Drawing.Point(265, 211);
            this.barChartBarColorButton.Margin = new System.Windows.Forms.Padding(3, 6, 6, 6);
            this.barChartBarColorButton.Name = "barChartBarColorButton";
            this.barChartBarColorButton.Size = new System.Drawing.Size(32, 32);
            this.barChartBarColorButton.TabIndex = 24;
            this.barChartBarColorButton.UseVisualStyleBackColor = false;
            this.barChartBarColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // barChartBarColorLabel
            // 
            this.barChartBarColorLabel.Location = new System.Drawing.Point(9, 216);
            this.barChartBarColorLabel.Name = "barChartBarColorLabel";
            this.barChartBarColorLabel.Size = new System.Drawing.Size(250, 23);
            this.barChartBarColorLabel.TabIndex = 12;
            this.barChartBarColorLabel.Text = "Bar Chart Bar Color:";
            this.barChartBarColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chartAxisValueTextColorButton
            // 
            this.chartAxisValueTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chartAxisValueTextColorButton.BackColor = System.Drawing.Color.Gold;
            this.chartAxisValueTextColorButton.Location = new System.Drawing.Point(559, 167);
            this.chartAxisValueTextColorButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.chartAxisValueTextColorButton.Name = "chartAxisValueTextColorButton";
            this.chartAxisValueTextColorButton.Size = new System.Drawing.Size(32, 32);
            this.chartAxisValueTextColorButton.TabIndex = 26;
            this.chartAxisValueTextColorButton.UseVisualStyleBackColor = false;
            this.chartAxisValueTextColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // chartAxisValueTextColorLabel
            // 
            this.chartAxisValueTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartAxisValueTextColorLabel.Location = new System.Drawing.Point(303, 172);
            this.chartAxisValueTextColorLabel.Name = "chartAxisValueTextColorLabel";
            this.chartAxisValueTextColorLabel.Size = new System.Drawing.Size(250, 23);
            this.chartAxisValueTextColorLabel.TabIndex = 17;
            this.chartAxisValueTextColorLabel.Text = "Chart Axis Value Text Color:";
            this.chartAxisValueTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chartAxisTitleAndLegendLabelTextColorButton
            // 
            this.chartAxisTitleAndLegendLabelTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chartAxisTitleAndLegendLabelTextColorButton.BackColor = System.Drawing.Color.Magenta;
            this.chartAxisTitleAndLegendLabelTextColorButton.Location = new System.Drawing.Point(559, 129);
            this.chartAxisTitleAndLegendLabelTextColorButton.Name = "chartAxisTitleAndLegendLabelTextColorButton";
            this.chartAxisTitleAndLegendLabelTextColorButton.Size = new System.Drawing.Size(32, 32);
            this.chartAxisTitleAndLegendLabelTextColorButton.TabIndex = 28;
            this.chartAxisTitleAndLegendLabelTextColorButton.UseVisualStyleBackColor = false;
            this.chartAxisTitleAndLegendLabelTextColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // chartAxisTitleAndLegendLabelTextColorLabel
            // 
            this.chartAxisTitleAndLegendLabelTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartAxisTitleAndLegendLabelTextColorLabel.Location = new System.Drawing.Point(303, 134);
            this.chartAxisTitleAndLegendLabelTextColorLabel.Name = "chartAxisTitleAndLegendLabelTextColorLabel";
            this.chartAxisTitleAndLegendLabelTextColorLabel.Size = new System.Drawing.Size(250, 23);
            this.chartAxisTitleAndLegendLabelTextColorLabel.TabIndex = 16;
            this.chartAxisTitleAndLegendLabelTextColorLabel.Text = "Chart Axis Title and Legend Label Text Color:";
            this.chartAxisTitleAndLegendLabelTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chartTitleTextColorButton
            // 
            this.chartTitleTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chartTitleTextColorButton.BackColor = System.Drawing.Color.Red;
            this.chartTitleTextColorButton.Location = new System.Drawing.Point(559, 91);
            this.chartTitleTextColorButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.chartTitleTextColorButton.Name = "chartTitleTextColorButton";
            this.chartTitleTextColorButton.Size = new System.Drawing.Size(32, 32);
            this.chartTitleTextColorButton.TabIndex = 29;
            this.chartTitleTextColorButton.UseVisualStyleBackColor = false;
            this.chartTitleTextColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // chartTitleTextColorLabel
            // 
            this.chartTitleTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartTitleTextColorLabel.Location = new System.Drawing.Point(303, 96);
            this.chartTitleTextColorLabel.Name = "chartTitleTextColorLabel";
            this.chartTitleTextColorLabel.Size = new System.Drawing.Size(250, 23);
            this.chartTitleTextColorLabel.TabIndex = 15;
            this.chartTitleTextColorLabel.Text = "Chart Title Text Color:";
            this.chartTitleTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chartGridLineColorButton
            // 
            this.chartGridLineColorButton.BackColor = System.Drawing.Color.Gold;
            this.chartGridLineColorButton.Location = new System.Drawing.Point(265, 91);
            this.chartGridLineColorButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.chartGridLineColorButton.Name = "chartGridLineColorButton";
            this.chartGridLineColorButton.Size = new System.Drawing.Size(32, 32);
            this.chartGridLineColorButton.TabIndex = 31;
            this.chartGridLineColorButton.UseVisualStyleBackColor = false;
            this.chartGridLineColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // chartGridLineColorLabel
            // 
            this.chartGridLineColorLabel.Location = new System.Drawing.Point(9, 96);
            this.chartGridLineColorLabel.Name = "chartGridLineColorLabel";
            this.chartGridLineColorLabel.Size = new System.Drawing.Size(250, 23);
            this.chartGridLineColorLabel.TabIndex = 14;
            this.chartGridLineColorLabel.Text = "Chart Grid Line Color:";
            this.chartGridLineColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataTextColorButton
            // 
            this.dataTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataTextColorButton.BackColor = System.Drawing.Color.White;
            this.dataTextColorButton.Location = new System.Drawing.Point(559, 47);
            this.dataTextColorButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.dataTextColorButton.Name = "dataTextColorButton";
            this.dataTextColorButton.Size = new System.Drawing.Size(32, 32);
            this.dataTextColorButton.TabIndex = 32;
            this.dataTextColorButton.UseVisualStyleBackColor = false;
            this.dataTextColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // dataTextColorLabel
            // 
            this.dataTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataTextColorLabel.Location = new System.Drawing.Point(303, 52);
            this.dataTextColorLabel.Name = "dataTextColorLabel";
            this.dataTextColorLabel.Size = new System.Drawing.Size(250, 23);
            this.dataTextColorLabel.TabIndex = 13;
            this.dataTextColorLabel.Text = "Data Text Color:";
            this.dataTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataLabelTextColorButton
            // 
            this.dataLabelTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataLabelTextColorButton.BackColor = System.Drawing.Color.Gold;
            this.dataLabelTextColorButton.Location = new System.Drawing.Point(559, 9);
            this.dataLabelTextColorButton.Name = "dataLabelTextColorButton";
            this.dataLabelTextColorButton.Size = new System.Drawing.Size(32, 32);
            this.dataLabelTextColorButton.TabIndex = 25;
            this.dataLabelTextColorButton.UseVisualStyleBackColor = false;
            this.dataLabelTextColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // dataLabelTextColorLabel
            // 
            this.dataLabelTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataLabelTextColorLabel.Location = new System.Drawing.Point(303, 14);
            this.dataLabelTextColorLabel.Name = "dataLabelTextColorLabel";
            this.dataLabelTextColorLabel.Size = new System.Drawing.Size(250, 23);
            this.dataLabelTextColorLabel.TabIndex = 20;
            this.dataLabelTextColorLabel.Text = "Data Label Text Color:";
            this.dataLabelTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UsageLogGroupPlacemarkDescriptorColorOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorsPreviewGroupBox);
            this.Controls.Add(this.backgroundColorButton);
            this.Controls.Add(this.backgroundColorLabel);
            this.Controls.Add(this.pieChartInactivePortionColorButton);
            this.Controls.Add(this.pieChartInactivePortionColorLabel);
            this.Controls.Add(this.pieChartActivePortionColorButton);
            this.Controls.Add(this.pieChartActivePortionColorLabel);
            this.Controls.Add(this.lineChartPointColorButton);
            this.Controls.Add(this.lineChartPointColorLabel);
            this.Controls.Add(this.lineChartLineColorButton);
            this.Controls.Add(this.lineChartLineColorLabel);
            this.Controls.Add(this.barChartBarColorButton);
            this.Controls.Add(this.barChartBarColorLabel);
            this.Controls.Add(this.chartAxisValueTextColorButton);
            this.Controls.Add(this.chartAxisValueTextColorLabel);
            this.Controls.Add(this.chartAxisTitleAndLegendLabelTextColorButton);
            this.Controls.Add(this.chartAxisTitleAndLegendLabelTextColorLabel);
            this.Controls.Add(this.chartTitleTextColorButton);
            this.Controls.Add(this.chartTitleTextColorLabel);
            this.Controls.Add(this.chartGridLineColorButton);
            this.Controls.Add(this.chartGridLineColorLabel);
            this.Controls.Add(this.dataTextColorButton);
            this.Controls.Add(this.dataTextColorLabel);
            this.Controls.Add(this.dataLabelTextColorButton);
            this.Controls.Add(this.dataLabelTextColorLabel);
            this.Name = "UsageLogGroupPlacemarkDescriptorColorOptionsControl";
            this.Size = new System.Drawing.Size(760, 500);
            this.colorsPreviewGroupBox.ResumeLayout(false);
            this.colorsPreviewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorsPreviewPieChartPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorsPreviewLineGraphPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorsPreviewBarChartPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox colorsPreviewGroupBox;
        private System.Windows.Forms.Panel colorsPreviewPanel;
        private System.Windows.Forms.PictureBox colorsPreviewPieChartPictureBox;
        private System.Windows.Forms.PictureBox colorsPreviewLineGraphPictureBox;
        private System.Windows.Forms.PictureBox colorsPreviewBarChartPictureBox;
        private System.Windows.Forms.Label colorsPreviewGainValueLabel;
        private System.Windows.Forms.Label colorsPreviewDepthValueLabel;
        private System.Windows.Forms.Label colorsPreviewSessionIdValueLabel;
        private System.Windows.Forms.Label colorsPreviewGainTitleLabel;
        private System.Windows.Forms.Label colorsPreviewDepthTitleLabel;
        private System.Windows.Forms.Label colorsPreviewSessionIdTitleLabel;
        private System.Windows.Forms.Button backgroundColorButton;
        private System.Windows.Forms.Label backgroundColorLabel;
        private System.Windows.Forms.Button pieChartInactivePortionColorButton;
        private System.Windows.Forms.Label pieChartInactivePortionColorLabel;
        private System.Windows.Forms.Button pieChartActivePortionColorButton;
        private System.Windows.Forms.Label pieChartActivePortionColorLabel;
        private System.Windows.Forms.Button lineChartPointColorButton;
        private System.Windows.Forms.Label lineChartPointColorLabel;
        private System.Windows.Forms.Button lineChartLineColorButton;
        private System.Windows.Forms.Label lineChartLineColorLabel;
        private System.Windows.Forms.Button barChartBarColorButton;
        private System.Windows.Forms.Label barChartBarColorLabel;
        private System.Windows.Forms.Button chartAxisValueTextColorButton;
        private System.Windows.Forms.Label chartAxisValueTextColorLabel;
        private System.Windows.Forms.Button chartAxisTitleAndLegendLabelTextColorButton;
        private System.Windows.Forms.Label chartAxisTitleAndLegendLabelTextColorLabel;
        private System.Windows.Forms.Button chartTitleTextColorButton;
        private System.Windows.Forms.Label chartTitleTextColorLabel;
        private System.Windows.Forms.Button chartGridLineColorButton;
        private System.Windows.Forms.Label chartGridLineColorLabel;
        private System.Windows.Forms.Button dataTextColorButton;
        private System.Windows.Forms.Label dataTextColorLabel;
        private System.Windows.Forms.Button dataLabelTextColorButton;
        private System.Windows.Forms.Label dataLabelTextColorLabel;
    }
}
