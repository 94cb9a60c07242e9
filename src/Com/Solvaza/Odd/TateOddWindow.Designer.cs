namespace Com.Solvaza.Odd
{
    public partial class TateOddWindow
    {
        private void InitializeComponent()
        {
            this.chk_ChoiceHolder = new System.Windows.Forms.CheckBox();
            this.rad_panelNagashi = new System.Windows.Forms.Panel();
            this.rad_NagashiPlace23 = new OddRadioButton();
            this.rad_NagashiPlace13 = new OddRadioButton();
            this.rad_NagashiJikuTwo = new OddRadioButton();
            this.rad_NagashiThree = new OddRadioButton();
            this.rad_NagashiTwo = new OddRadioButton();
            this.rad_NagashiPlace12 = new OddRadioButton();
            this.rad_NagashiJikuOne = new OddRadioButton();
            this.rad_NagashiOne = new OddRadioButton();
            this.rad_panelBox = new System.Windows.Forms.Panel();
            this.rad_ListHyouji = new OddRadioButton();
            this.rad_Formation = new OddRadioButton();
            this.rad_PopularityHyouji = new OddRadioButton();
            this.rad_Box = new OddRadioButton();
            this.rad_Nagashi = new OddRadioButton();
            this.rad_Panel4 = new System.Windows.Forms.Panel();
            this.rad_SanrenTan = new OddRadioButton();
            this.rad_Wide = new OddRadioButton();
            this.rad_Umatan = new OddRadioButton();
            this.rad_Wakuren = new OddRadioButton();
            this.rad_SanrenPuku = new OddRadioButton();
            this.rad_Umaren = new OddRadioButton();
            this.rad_Tan = new OddRadioButton();
            this.selectNumberLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.betCountTotalLabel1 = new System.Windows.Forms.Label();
            this.betCountTotalLabel2 = new System.Windows.Forms.Label();
            this.lbl_XY = new System.Windows.Forms.Label();
            this.Cmb_NumberXY = new System.Windows.Forms.ComboBox();
            this.lbl_X = new System.Windows.Forms.Label();
            this.Cmb_NumberX = new System.Windows.Forms.ComboBox();
            this.nmb_NumberXY = new Com.Solvaza.Common.NumberButtons();
            this.rad_Combination = new OddRadioButton();
            this.rad_Fuku = new OddRadioButton();
            this.m_Browser = new OddCustomFrameBrowser();
            this.selectNumberBox = new System.Windows.Forms.Label();
            this.rad_panelNagashi.SuspendLayout();
            this.rad_panelBox.SuspendLayout();
            this.rad_Panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // chk_ChoiceHolder
            // 
            this.chk_ChoiceHolder.AutoSize = true;
            this.chk_ChoiceHolder.Location = new System.Drawing.Point(923, 258);
            this.chk_ChoiceHolder.Name = "multiCheckBox";
            this.chk_ChoiceHolder.Size = new System.Drawing.Size(84, 16);
            this.chk_ChoiceHolder.TabIndex = 43;
            this.chk_ChoiceHolder.Text = "マルチあり";
            this.chk_ChoiceHolder.UseVisualStyleBackColor = true;
            this.chk_ChoiceHolder.CheckedChanged += new System.EventHandler(this.trioCheckBox_CheckedChanged);
            // 
            // rad_panelNagashi
            // 
            this.rad_panelNagashi.Controls.Add(this.rad_NagashiPlace23);
            this.rad_panelNagashi.Controls.Add(this.rad_NagashiPlace13);
            this.rad_panelNagashi.Controls.Add(this.rad_NagashiJikuTwo);
            this.rad_panelNagashi.Controls.Add(this.rad_NagashiThree);
            this.rad_panelNagashi.Controls.Add(this.rad_NagashiTwo);
            this.rad_panelNagashi.Controls.Add(this.rad_NagashiPlace12);
            this.rad_panelNagashi.Controls.Add(this.rad_NagashiJikuOne);
            this.rad_panelNagashi.Controls.Add(this.rad_NagashiOne);
            this.rad_panelNagashi.Location = new System.Drawing.Point(868, 181);
            this.rad_panelNagashi.Name = "nagasiGroup";
            this.rad_panelNagashi.Size = new System.Drawing.Size(136, 70);
            this.rad_panelNagashi.TabIndex = 50;
            // 
            // rad_NagashiPlace23
            // 
            this.rad_NagashiPlace23.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_2;
            this.rad_NagashiPlace23.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_NagashiPlace23.ButtonID = OddConst.OddButtonType.place2_3;
            this.rad_NagashiPlace23.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_3;
            this.rad_NagashiPlace23.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_none;
            this.rad_NagashiPlace23.FlatAppearance.BorderSize = 0;
            this.rad_NagashiPlace23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_NagashiPlace23.Image = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_1;
            this.rad_NagashiPlace23.Location = new System.Drawing.Point(90, 48);
            this.rad_NagashiPlace23.Margin = new System.Windows.Forms.Padding(0);
            this.rad_NagashiPlace23.Name = "place2_3Button";
            this.rad_NagashiPlace23.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_1;
            this.rad_NagashiPlace23.Size = new System.Drawing.Size(45, 21);
            this.rad_NagashiPlace23.TabIndex = 52;
            this.rad_NagashiPlace23.TabStop = true;
            this.rad_NagashiPlace23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_NagashiPlace23.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_NagashiPlace13
            // 
            this.rad_NagashiPlace13.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_2;
            this.rad_NagashiPlace13.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_NagashiPlace13.ButtonID = OddConst.OddButtonType.place1_3;
            this.rad_NagashiPlace13.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_3;
            this.rad_NagashiPlace13.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_none;
            this.rad_NagashiPlace13.FlatAppearance.BorderSize = 0;
            this.rad_NagashiPlace13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_NagashiPlace13.Image = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_1;
            this.rad_NagashiPlace13.Location = new System.Drawing.Point(45, 48);
            this.rad_NagashiPlace13.Margin = new System.Windows.Forms.Padding(0);
            this.rad_NagashiPlace13.Name = "place1_3Button";
            this.rad_NagashiPlace13.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_1;
            this.rad_NagashiPlace13.Size = new System.Drawing.Size(45, 21);
            this.rad_NagashiPlace13.TabIndex = 52;
            this.rad_NagashiPlace13.TabStop = true;
            this.rad_NagashiPlace13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_NagashiPlace13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_NagashiJikuTwo
            // 
            this.rad_NagashiJikuTwo.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_2;
            this.rad_NagashiJikuTwo.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_NagashiJikuTwo.ButtonID = OddConst.OddButtonType.axisTwo;
            this.rad_NagashiJikuTwo.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_3;
            this.rad_NagashiJikuTwo.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_none;
            this.rad_NagashiJikuTwo.FlatAppearance.BorderSize = 0;
            this.rad_NagashiJikuTwo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_NagashiJikuTwo.Image = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_1;
            this.rad_NagashiJikuTwo.Location = new System.Drawing.Point(45, 24);
            this.rad_NagashiJikuTwo.Margin = new System.Windows.Forms.Padding(0);
            this.rad_NagashiJikuTwo.Name = "axisTwoButton";
            this.rad_NagashiJikuTwo.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_1;
            this.rad_NagashiJikuTwo.Size = new System.Drawing.Size(45, 21);
            this.rad_NagashiJikuTwo.TabIndex = 52;
            this.rad_NagashiJikuTwo.TabStop = true;
            this.rad_NagashiJikuTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_NagashiJikuTwo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_NagashiThree
            // 
            this.rad_NagashiThree.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_2;
            this.rad_NagashiThree.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_NagashiThree.ButtonID = OddConst.OddButtonType.third;
            this.rad_NagashiThree.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_3;
            this.rad_NagashiThree.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_none;
            this.rad_NagashiThree.FlatAppearance.BorderSize = 0;
            this.rad_NagashiThree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_NagashiThree.Image = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_1;
            this.rad_NagashiThree.Location = new System.Drawing.Point(90, 0);
            this.rad_NagashiThree.Margin = new System.Windows.Forms.Padding(0);
            this.rad_NagashiThree.Name = "thirdButton";
            this.rad_NagashiThree.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_1;
            this.rad_NagashiThree.Size = new System.Drawing.Size(45, 21);
            this.rad_NagashiThree.TabIndex = 52;
            this.rad_NagashiThree.TabStop = true;
            this.rad_NagashiThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_NagashiThree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_NagashiTwo
            // 
            this.rad_NagashiTwo.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_2;
            this.rad_NagashiTwo.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_NagashiTwo.ButtonID = OddConst.OddButtonType.second;
            this.rad_NagashiTwo.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_3;
            this.rad_NagashiTwo.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_none;
            this.rad_NagashiTwo.FlatAppearance.BorderSize = 0;
            this.rad_NagashiTwo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_NagashiTwo.Image = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_1;
            this.rad_NagashiTwo.Location = new System.Drawing.Point(45, 0);
            this.rad_NagashiTwo.Margin = new System.Windows.Forms.Padding(0);
            this.rad_NagashiTwo.Name = "secondButton";
            this.rad_NagashiTwo.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_1;
            this.rad_NagashiTwo.Size = new System.Drawing.Size(45, 21);
            this.rad_NagashiTwo.TabIndex = 52;
            this.rad_NagashiTwo.TabStop = true;
            this.rad_NagashiTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_NagashiTwo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_NagashiPlace12
            // 
            this.rad_NagashiPlace12.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_2chaku_2;
            this.rad_NagashiPlace12.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_NagashiPlace12.ButtonID = OddConst.OddButtonType.place1_2;
            this.rad_NagashiPlace12.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_2chaku_3;
            this.rad_NagashiPlace12.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_2none_1;
            this.rad_NagashiPlace12.FlatAppearance.BorderSize = 0;
            this.rad_NagashiPlace12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_NagashiPlace12.Image = global::Com.Solvaza.Odd.Properties.Resources.button_1_2chaku_1;
            this.rad_NagashiPlace12.Location = new System.Drawing.Point(0, 48);
            this.rad_NagashiPlace12.Margin = new System.Windows.Forms.Padding(0);
            this.rad_NagashiPlace12.Name = "place1_2Button";
            this.rad_NagashiPlace12.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_2chaku_1;
            this.rad_NagashiPlace12.Size = new System.Drawing.Size(45, 21);
            this.rad_NagashiPlace12.TabIndex = 51;
            this.rad_NagashiPlace12.TabStop = true;
            this.rad_NagashiPlace12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_NagashiPlace12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_NagashiJikuOne
            // 
            this.rad_NagashiJikuOne.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_2;
            this.rad_NagashiJikuOne.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_NagashiJikuOne.ButtonID = OddConst.OddButtonType.axisOne;
            this.rad_NagashiJikuOne.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_3;
            this.rad_NagashiJikuOne.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_none;
            this.rad_NagashiJikuOne.FlatAppearance.BorderSize = 0;
            this.rad_NagashiJikuOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_NagashiJikuOne.Image = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_1;
            this.rad_NagashiJikuOne.Location = new System.Drawing.Point(0, 24);
            this.rad_NagashiJikuOne.Margin = new System.Windows.Forms.Padding(0);
            this.rad_NagashiJikuOne.Name = "axisOneButton";
            this.rad_NagashiJikuOne.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_1;
            this.rad_NagashiJikuOne.Size = new System.Drawing.Size(45, 21);
            this.rad_NagashiJikuOne.TabIndex = 51;
            this.rad_NagashiJikuOne.TabStop = true;
            this.rad_NagashiJikuOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_NagashiJikuOne.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_NagashiOne
            // 
            this.rad_NagashiOne.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_2;
            this.rad_NagashiOne.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_NagashiOne.ButtonID = OddConst.OddButtonType.first;
            this.rad_NagashiOne.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_3;
            this.rad_NagashiOne.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_none;
            this.rad_NagashiOne.FlatAppearance.BorderSize = 0;
            this.rad_NagashiOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_NagashiOne.Image = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_1;
            this.rad_NagashiOne.Location = new System.Drawing.Point(0, 0);
            this.rad_NagashiOne.Margin = new System.Windows.Forms.Padding(0);
            this.rad_NagashiOne.Name = "firstButton";
            this.rad_NagashiOne.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_1;
            this.rad_NagashiOne.Size = new System.Drawing.Size(45, 21);
            this.rad_NagashiOne.TabIndex = 51;
            this.rad_NagashiOne.TabStop = true;
            this.rad_NagashiOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_NagashiOne.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_panelBox
            // 
            this.rad_panelBox.Controls.Add(this.rad_ListHyouji);
            this.rad_panelBox.Controls.Add(this.rad_Formation);
            this.rad_panelBox.Controls.Add(this.rad_PopularityHyouji);
            this.rad_panelBox.Controls.Add(this.rad_Box);
            this.rad_panelBox.Controls.Add(this.rad_Nagashi);
            this.rad_panelBox.Location = new System.Drawing.Point(868, 102);
            this.rad_panelBox.Name = "housikiGroup";
            this.rad_panelBox.Size = new System.Drawing.Size(136, 70);
            this.rad_panelBox.TabIndex = 51;
            // 
            // rad_ListHyouji
            // 
            this.rad_ListHyouji.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_2;
            this.rad_ListHyouji.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_ListHyouji.ButtonID = OddConst.OddButtonType.list;
            this.rad_ListHyouji.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_3;
            this.rad_ListHyouji.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_none;
            this.rad_ListHyouji.FlatAppearance.BorderSize = 0;
            this.rad_ListHyouji.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_ListHyouji.Image = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_1;
            this.rad_ListHyouji.Location = new System.Drawing.Point(0, 0);
            this.rad_ListHyouji.Margin = new System.Windows.Forms.Padding(0);
            this.rad_ListHyouji.Name = "listButton";
            this.rad_ListHyouji.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_1;
            this.rad_ListHyouji.Size = new System.Drawing.Size(66, 21);
            this.rad_ListHyouji.TabIndex = 48;
            this.rad_ListHyouji.TabStop = true;
            this.rad_ListHyouji.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_ListHyouji.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Formation
            // 
            this.rad_Formation.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_formation_2;
            this.rad_Formation.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Formation.ButtonID = OddConst.OddButtonType.formation;
            this.rad_Formation.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_formation_3;
            this.rad_Formation.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_formation_none;
            this.rad_Formation.FlatAppearance.BorderSize = 0;
            this.rad_Formation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Formation.Image = global::Com.Solvaza.Odd.Properties.Resources.button_formation_1;
            this.rad_Formation.Location = new System.Drawing.Point(0, 48);
            this.rad_Formation.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Formation.Name = "formButton";
            this.rad_Formation.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_formation_1;
            this.rad_Formation.Size = new System.Drawing.Size(134, 21);
            this.rad_Formation.TabIndex = 55;
            this.rad_Formation.TabStop = true;
            this.rad_Formation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Formation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_PopularityHyouji
            // 
            this.rad_PopularityHyouji.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_2;
            this.rad_PopularityHyouji.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_PopularityHyouji.ButtonID = OddConst.OddButtonType.popularity;
            this.rad_PopularityHyouji.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_3;
            this.rad_PopularityHyouji.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_none;
            this.rad_PopularityHyouji.FlatAppearance.BorderSize = 0;
            this.rad_PopularityHyouji.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_PopularityHyouji.Image = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_1;
            this.rad_PopularityHyouji.Location = new System.Drawing.Point(67, 0);
            this.rad_PopularityHyouji.Margin = new System.Windows.Forms.Padding(0);
            this.rad_PopularityHyouji.Name = "popularityButton";
            this.rad_PopularityHyouji.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_1;
            this.rad_PopularityHyouji.Size = new System.Drawing.Size(66, 21);
            this.rad_PopularityHyouji.TabIndex = 49;
            this.rad_PopularityHyouji.TabStop = true;
            this.rad_PopularityHyouji.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_PopularityHyouji.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Box
            // 
            this.rad_Box.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_box_2;
            this.rad_Box.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Box.ButtonID = OddConst.OddButtonType.box;
            this.rad_Box.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_box_3;
            this.rad_Box.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_box_none;
            this.rad_Box.FlatAppearance.BorderSize = 0;
            this.rad_Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Box.Image = global::Com.Solvaza.Odd.Properties.Resources.button_box_1;
            this.rad_Box.Location = new System.Drawing.Point(67, 24);
            this.rad_Box.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Box.Name = "boxButton";
            this.rad_Box.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_box_1;
            this.rad_Box.Size = new System.Drawing.Size(67, 21);
            this.rad_Box.TabIndex = 54;
            this.rad_Box.TabStop = true;
            this.rad_Box.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Box.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Nagashi
            // 
            this.rad_Nagashi.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_2;
            this.rad_Nagashi.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Nagashi.ButtonID = OddConst.OddButtonType.nagasi;
            this.rad_Nagashi.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_3;
            this.rad_Nagashi.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_none;
            this.rad_Nagashi.FlatAppearance.BorderSize = 0;
            this.rad_Nagashi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Nagashi.Image = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_1;
            this.rad_Nagashi.Location = new System.Drawing.Point(0, 24);
            this.rad_Nagashi.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Nagashi.Name = "nagasiButton";
            this.rad_Nagashi.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_1;
            this.rad_Nagashi.Size = new System.Drawing.Size(67, 21);
            this.rad_Nagashi.TabIndex = 53;
            this.rad_Nagashi.TabStop = true;
            this.rad_Nagashi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Nagashi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Panel4
            // 
            this.rad_Panel4.Controls.Add(this.rad_SanrenTan);
            this.rad_Panel4.Controls.Add(this.rad_Wide);
            this.rad_Panel4.Controls.Add(this.rad_Umatan);
            this.rad_Panel4.Controls.Add(this.rad_Wakuren);
            this.rad_Panel4.Controls.Add(this.rad_SanrenPuku);
            this.rad_Panel4.Controls.Add(this.rad_Umaren);
            this.rad_Panel4.Controls.Add(this.rad_Tan);
            this.rad_Panel4.Location = new System.Drawing.Point(868, 23);
            this.rad_Panel4.Name = "panel3";
            this.rad_Panel4.Size = new System.Drawing.Size(136, 70);
            this.rad_Panel4.TabIndex = 52;
            // 
            // rad_SanrenTan
            // 
            this.rad_SanrenTan.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_2;
            this.rad_SanrenTan.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_SanrenTan.ButtonID = OddConst.OddButtonType.sanrentan;
            this.rad_SanrenTan.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_3;
            this.rad_SanrenTan.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_none;
            this.rad_SanrenTan.FlatAppearance.BorderSize = 0;
            this.rad_SanrenTan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_SanrenTan.Image = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_1;
            this.rad_SanrenTan.Location = new System.Drawing.Point(45, 48);
            this.rad_SanrenTan.Margin = new System.Windows.Forms.Padding(0);
            this.rad_SanrenTan.Name = "trifectaButton";
            this.rad_SanrenTan.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_1;
            this.rad_SanrenTan.Size = new System.Drawing.Size(45, 21);
            this.rad_SanrenTan.TabIndex = 56;
            this.rad_SanrenTan.TabStop = true;
            this.rad_SanrenTan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_SanrenTan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Wide
            // 
            this.rad_Wide.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wide_2;
            this.rad_Wide.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Wide.ButtonID = OddConst.OddButtonType.wide;
            this.rad_Wide.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wide_3;
            this.rad_Wide.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wide_none;
            this.rad_Wide.FlatAppearance.BorderSize = 0;
            this.rad_Wide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Wide.Image = global::Com.Solvaza.Odd.Properties.Resources.button_wide_1;
            this.rad_Wide.Location = new System.Drawing.Point(45, 24);
            this.rad_Wide.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Wide.Name = "quiPlaceButton";
            this.rad_Wide.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wide_1;
            this.rad_Wide.Size = new System.Drawing.Size(45, 21);
            this.rad_Wide.TabIndex = 58;
            this.rad_Wide.TabStop = true;
            this.rad_Wide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Wide.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Umatan
            // 
            this.rad_Umatan.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_2;
            this.rad_Umatan.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Umatan.ButtonID = OddConst.OddButtonType.umatan;
            this.rad_Umatan.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_3;
            this.rad_Umatan.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_none;
            this.rad_Umatan.FlatAppearance.BorderSize = 0;
            this.rad_Umatan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Umatan.Image = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_1;
            this.rad_Umatan.Location = new System.Drawing.Point(90, 24);
            this.rad_Umatan.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Umatan.Name = "exactaButton";
            this.rad_Umatan.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_1;
            this.rad_Umatan.Size = new System.Drawing.Size(45, 21);
            this.rad_Umatan.TabIndex = 59;
            this.rad_Umatan.TabStop = true;
            this.rad_Umatan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Umatan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Wakuren
            // 
            this.rad_Wakuren.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_2;
            this.rad_Wakuren.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Wakuren.ButtonID = OddConst.OddButtonType.wakuren;
            this.rad_Wakuren.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_3;
            this.rad_Wakuren.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_none;
            this.rad_Wakuren.FlatAppearance.BorderSize = 0;
            this.rad_Wakuren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Wakuren.Image = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_1;
            this.rad_Wakuren.Location = new System.Drawing.Point(90, 0);
            this.rad_Wakuren.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Wakuren.Name = "bracketButton";
            this.rad_Wakuren.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_1;
            this.rad_Wakuren.Size = new System.Drawing.Size(45, 21);
            this.rad_Wakuren.TabIndex = 60;
            this.rad_Wakuren.TabStop = true;
            this.rad_Wakuren.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Wakuren.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_SanrenPuku
            // 
            this.rad_SanrenPuku.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_2;
            this.rad_SanrenPuku.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_SanrenPuku.ButtonID = OddConst.OddButtonType.sanrenpuku;
            this.rad_SanrenPuku.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_3;
            this.rad_SanrenPuku.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_none;
            this.rad_SanrenPuku.FlatAppearance.BorderSize = 0;
            this.rad_SanrenPuku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_SanrenPuku.Image = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_1;
            this.rad_SanrenPuku.Location = new System.Drawing.Point(0, 48);
            this.rad_SanrenPuku.Margin = new System.Windows.Forms.Padding(0);
            this.rad_SanrenPuku.Name = "trioButton";
            this.rad_SanrenPuku.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_1;
            this.rad_SanrenPuku.Size = new System.Drawing.Size(45, 21);
            this.rad_SanrenPuku.TabIndex = 53;
            this.rad_SanrenPuku.TabStop = true;
            this.rad_SanrenPuku.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_SanrenPuku.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Umaren
            // 
            this.rad_Umaren.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_2;
            this.rad_Umaren.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Umaren.ButtonID = OddConst.OddButtonType.umaren;
            this.rad_Umaren.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_3;
            this.rad_Umaren.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_none;
            this.rad_Umaren.FlatAppearance.BorderSize = 0;
            this.rad_Umaren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Umaren.Image = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_1;
            this.rad_Umaren.Location = new System.Drawing.Point(0, 24);
            this.rad_Umaren.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Umaren.Name = "quinellaButton";
            this.rad_Umaren.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_1;
            this.rad_Umaren.Size = new System.Drawing.Size(45, 21);
            this.rad_Umaren.TabIndex = 54;
            this.rad_Umaren.TabStop = true;
            this.rad_Umaren.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Umaren.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // rad_Tan
            // 
            this.rad_Tan.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_2;
            this.rad_Tan.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Tan.ButtonID = OddConst.OddButtonType.tan_huku;
            this.rad_Tan.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_3;
            this.rad_Tan.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_none;
            this.rad_Tan.FlatAppearance.BorderSize = 0;
            this.rad_Tan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Tan.Image = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_1;
            this.rad_Tan.Location = new System.Drawing.Point(0, 0);
            this.rad_Tan.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Tan.Name = "winButton";
            this.rad_Tan.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_1;
            this.rad_Tan.Size = new System.Drawing.Size(89, 21);
            this.rad_Tan.TabIndex = 55;
            this.rad_Tan.TabStop = true;
            this.rad_Tan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Tan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // selectNumberLabel
            // 
            this.selectNumberLabel.AutoSize = true;
            this.selectNumberLabel.Location = new System.Drawing.Point(647, 9);
            this.selectNumberLabel.Name = "selectNumberLabel";
            this.selectNumberLabel.Size = new System.Drawing.Size(65, 12);
            this.selectNumberLabel.TabIndex = 61;
            this.selectNumberLabel.Text = "選択組数：";
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(550, 9);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(41, 12);
            this.timeLabel.TabIndex = 62;
            this.timeLabel.Text = "発走：";
            // 
            // betCountTotalLabel1
            // 
            this.betCountTotalLabel1.AutoSize = true;
            this.betCountTotalLabel1.Location = new System.Drawing.Point(95, 9);
            this.betCountTotalLabel1.Name = "betCountTotalLabel1";
            this.betCountTotalLabel1.Size = new System.Drawing.Size(77, 12);
            this.betCountTotalLabel1.TabIndex = 63;
            this.betCountTotalLabel1.Text = "投票数合計１";
            // 
            // betCountTotalLabel2
            // 
            this.betCountTotalLabel2.AutoSize = true;
            this.betCountTotalLabel2.Location = new System.Drawing.Point(315, 9);
            this.betCountTotalLabel2.Name = "betCountTotalLabel2";
            this.betCountTotalLabel2.Size = new System.Drawing.Size(77, 12);
            this.betCountTotalLabel2.TabIndex = 64;
            this.betCountTotalLabel2.Text = "投票数合計２";
            // 
            // lbl_XY
            // 
            this.lbl_XY.AutoSize = true;
            this.lbl_XY.Location = new System.Drawing.Point(10, 9);
            this.lbl_XY.Name = "axisHorseLabel";
            this.lbl_XY.Size = new System.Drawing.Size(41, 12);
            this.lbl_XY.TabIndex = 65;
            this.lbl_XY.Text = "軸馬：";
            // 
            // Cmb_NumberXY
            // 
            this.Cmb_NumberXY.Location = new System.Drawing.Point(53, 5);
            this.Cmb_NumberXY.Name = "axisHorseComboBox";
            this.Cmb_NumberXY.Size = new System.Drawing.Size(148, 20);
            this.Cmb_NumberXY.TabIndex = 66;
            this.Cmb_NumberXY.SelectedIndexChanged += new System.EventHandler(this.AxisHorseComboBox_SelectedIndexChanged);
            // 
            // lbl_X
            // 
            this.lbl_X.AutoSize = true;
            this.lbl_X.Location = new System.Drawing.Point(205, 9);
            this.lbl_X.Name = "rankLabel";
            this.lbl_X.Size = new System.Drawing.Size(41, 12);
            this.lbl_X.TabIndex = 67;
            this.lbl_X.Text = "着順：";
            // 
            // Cmb_NumberX
            // 
            this.Cmb_NumberX.FormattingEnabled = true;
            this.Cmb_NumberX.Items.AddRange(new object[] {
            "１着",
            "２着",
            "３着"});
            this.Cmb_NumberX.Location = new System.Drawing.Point(246, 5);
            this.Cmb_NumberX.Name = "rankComboBox";
            this.Cmb_NumberX.Size = new System.Drawing.Size(50, 20);
            this.Cmb_NumberX.TabIndex = 68;
            this.Cmb_NumberX.Text = "１着";
            this.Cmb_NumberX.SelectedIndexChanged += new System.EventHandler(this.RankComboBox_SelectedIndexChanged);
            // 
            // nmb_NumberXY
            // 
            this.nmb_NumberXY.IsOdd = true;
            this.nmb_NumberXY.Location = new System.Drawing.Point(6, 27);
            this.nmb_NumberXY.Name = "numberButtons1";
            this.nmb_NumberXY.Size = new System.Drawing.Size(715, 74);
            this.nmb_NumberXY.TabIndex = 58;
            this.nmb_NumberXY.Visible = false;
            // 
            // rad_Combination
            // 
            this.rad_Combination.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_2;
            this.rad_Combination.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Combination.BackgroundImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_1;
            this.rad_Combination.ButtonID = OddConst.OddButtonType.place1_2;
            this.rad_Combination.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_3;
            this.rad_Combination.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_none;
            this.rad_Combination.FlatAppearance.BorderSize = 0;
            this.rad_Combination.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Combination.Image = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_1;
            this.rad_Combination.Location = new System.Drawing.Point(869, 311);
            this.rad_Combination.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Combination.Name = "purchaseButton";
            this.rad_Combination.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_1;
            this.rad_Combination.Size = new System.Drawing.Size(132, 39);
            this.rad_Combination.TabIndex = 70;
            this.rad_Combination.TabStop = true;
            this.rad_Combination.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Combination.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandlePurchaseButtonMouseClick);
            this.rad_Combination.CheckedChanged += new System.EventHandler(this.PurchaseButton_CheckedChanged);
            // 
            // rad_Fuku
            // 
            this.rad_Fuku.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.rad_Fuku.Appearance = System.Windows.Forms.Appearance.Button;
            this.rad_Fuku.BackgroundImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.rad_Fuku.ButtonID = OddConst.OddButtonType.place1_2;
            this.rad_Fuku.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_2;
            this.rad_Fuku.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.rad_Fuku.FlatAppearance.BorderSize = 0;
            this.rad_Fuku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rad_Fuku.Image = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.rad_Fuku.Location = new System.Drawing.Point(785, 6);
            this.rad_Fuku.Margin = new System.Windows.Forms.Padding(0);
            this.rad_Fuku.Name = "oddReNewButton";
            this.rad_Fuku.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.rad_Fuku.Size = new System.Drawing.Size(63, 18);
            this.rad_Fuku.TabIndex = 69;
            this.rad_Fuku.TabStop = true;
            this.rad_Fuku.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rad_Fuku.MouseLeave += new System.EventHandler(this.AnyMouseLeaveHander);
            this.rad_Fuku.MouseEnter += new System.EventHandler(this.OddReNewButton_MouseEnter);
            this.rad_Fuku.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OddReNewButton_MouseClick);
            this.rad_Fuku.CheckedChanged += new System.EventHandler(this.OddReNewButton_CheckedChanged);
            // 
            // m_Browser
            // 
            this.m_Browser.BackColor = System.Drawing.Color.Transparent;
            this.m_Browser.Location = new System.Drawing.Point(5, 132);
            this.m_Browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_Browser.Name = "webBrowserPanel";
            this.m_Browser.Size = new System.Drawing.Size(851, 218);
            this.m_Browser.TabIndex = 59;
            // 
            // selectNumberBox
            // 
            this.selectNumberBox.BackColor = System.Drawing.Color.White;
            this.selectNumberBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectNumberBox.Location = new System.Drawing.Point(712, 6);
            this.selectNumberBox.Name = "selectNumberBox";
            this.selectNumberBox.Size = new System.Drawing.Size(65, 19);
            this.selectNumberBox.TabIndex = 71;
            this.selectNumberBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TateOddWindow
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(190)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.selectNumberBox);
            this.Controls.Add(this.rad_Combination);
            this.Controls.Add(this.rad_Fuku);
            this.Controls.Add(this.Cmb_NumberX);
            this.Controls.Add(this.lbl_X);
            this.Controls.Add(this.Cmb_NumberXY);
            this.Controls.Add(this.lbl_XY);
            this.Controls.Add(this.betCountTotalLabel2);
            this.Controls.Add(this.betCountTotalLabel1);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.selectNumberLabel);
            this.Controls.Add(this.m_Browser);
            this.Controls.Add(this.nmb_NumberXY);
            this.Controls.Add(this.rad_Panel4);
            this.Controls.Add(this.rad_panelBox);
            this.Controls.Add(this.rad_panelNagashi);
            this.Controls.Add(this.chk_ChoiceHolder);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Location = new System.Drawing.Point(0, 420);
            this.Name = "TateOddWindow";
            this.Size = new System.Drawing.Size(1016, 355);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OddWindow_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OddWindow_MouseClick);
            this.rad_panelNagashi.ResumeLayout(false);
            this.rad_panelBox.ResumeLayout(false);
            this.rad_Panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
