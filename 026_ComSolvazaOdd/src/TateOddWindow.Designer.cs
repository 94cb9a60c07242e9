namespace Com.Solvaza.Odd
{
    public partial class TateOddWindow
    {
        private void InitializeComponent()
        {
            this.multiCheckBox = new System.Windows.Forms.CheckBox();
            this.nagasiGroup = new System.Windows.Forms.Panel();
            this.place2_3Button = new OddRadioButton();
            this.place1_3Button = new OddRadioButton();
            this.axisTwoButton = new OddRadioButton();
            this.thirdButton = new OddRadioButton();
            this.secondButton = new OddRadioButton();
            this.place1_2Button = new OddRadioButton();
            this.axisOneButton = new OddRadioButton();
            this.firstButton = new OddRadioButton();
            this.housikiGroup = new System.Windows.Forms.Panel();
            this.listButton = new OddRadioButton();
            this.formButton = new OddRadioButton();
            this.popularityButton = new OddRadioButton();
            this.boxButton = new OddRadioButton();
            this.nagasiButton = new OddRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.trifectaButton = new OddRadioButton();
            this.quiPlaceButton = new OddRadioButton();
            this.exactaButton = new OddRadioButton();
            this.bracketButton = new OddRadioButton();
            this.trioButton = new OddRadioButton();
            this.quinellaButton = new OddRadioButton();
            this.winButton = new OddRadioButton();
            this.selectNumberLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.betCountTotalLabel1 = new System.Windows.Forms.Label();
            this.betCountTotalLabel2 = new System.Windows.Forms.Label();
            this.axisHorseLabel = new System.Windows.Forms.Label();
            this.axisHorseComboBox = new System.Windows.Forms.ComboBox();
            this.rankLabel = new System.Windows.Forms.Label();
            this.rankComboBox = new System.Windows.Forms.ComboBox();
            this.numberButtons1 = new Com.Solvaza.Common.NumberButtons();
            this.purchaseButton = new OddRadioButton();
            this.oddReNewButton = new OddRadioButton();
            this.webBrowserPanel = new OddCustomFrameBrowser();
            this.selectNumberBox = new System.Windows.Forms.Label();
            this.nagasiGroup.SuspendLayout();
            this.housikiGroup.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // multiCheckBox
            // 
            this.multiCheckBox.AutoSize = true;
            this.multiCheckBox.Location = new System.Drawing.Point(923, 258);
            this.multiCheckBox.Name = "multiCheckBox";
            this.multiCheckBox.Size = new System.Drawing.Size(84, 16);
            this.multiCheckBox.TabIndex = 43;
            this.multiCheckBox.Text = "マルチあり";
            this.multiCheckBox.UseVisualStyleBackColor = true;
            this.multiCheckBox.CheckedChanged += new System.EventHandler(this.trioCheckBox_CheckedChanged);
            // 
            // nagasiGroup
            // 
            this.nagasiGroup.Controls.Add(this.place2_3Button);
            this.nagasiGroup.Controls.Add(this.place1_3Button);
            this.nagasiGroup.Controls.Add(this.axisTwoButton);
            this.nagasiGroup.Controls.Add(this.thirdButton);
            this.nagasiGroup.Controls.Add(this.secondButton);
            this.nagasiGroup.Controls.Add(this.place1_2Button);
            this.nagasiGroup.Controls.Add(this.axisOneButton);
            this.nagasiGroup.Controls.Add(this.firstButton);
            this.nagasiGroup.Location = new System.Drawing.Point(868, 181);
            this.nagasiGroup.Name = "nagasiGroup";
            this.nagasiGroup.Size = new System.Drawing.Size(136, 70);
            this.nagasiGroup.TabIndex = 50;
            // 
            // place2_3Button
            // 
            this.place2_3Button.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_2;
            this.place2_3Button.Appearance = System.Windows.Forms.Appearance.Button;
            this.place2_3Button.ButtonID = OddConst.OddButtonType.place2_3;
            this.place2_3Button.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_3;
            this.place2_3Button.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_none;
            this.place2_3Button.FlatAppearance.BorderSize = 0;
            this.place2_3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.place2_3Button.Image = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_1;
            this.place2_3Button.Location = new System.Drawing.Point(90, 48);
            this.place2_3Button.Margin = new System.Windows.Forms.Padding(0);
            this.place2_3Button.Name = "place2_3Button";
            this.place2_3Button.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2_3chaku_1;
            this.place2_3Button.Size = new System.Drawing.Size(45, 21);
            this.place2_3Button.TabIndex = 52;
            this.place2_3Button.TabStop = true;
            this.place2_3Button.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.place2_3Button.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // place1_3Button
            // 
            this.place1_3Button.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_2;
            this.place1_3Button.Appearance = System.Windows.Forms.Appearance.Button;
            this.place1_3Button.ButtonID = OddConst.OddButtonType.place1_3;
            this.place1_3Button.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_3;
            this.place1_3Button.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_none;
            this.place1_3Button.FlatAppearance.BorderSize = 0;
            this.place1_3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.place1_3Button.Image = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_1;
            this.place1_3Button.Location = new System.Drawing.Point(45, 48);
            this.place1_3Button.Margin = new System.Windows.Forms.Padding(0);
            this.place1_3Button.Name = "place1_3Button";
            this.place1_3Button.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_3chaku_1;
            this.place1_3Button.Size = new System.Drawing.Size(45, 21);
            this.place1_3Button.TabIndex = 52;
            this.place1_3Button.TabStop = true;
            this.place1_3Button.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.place1_3Button.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // axisTwoButton
            // 
            this.axisTwoButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_2;
            this.axisTwoButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.axisTwoButton.ButtonID = OddConst.OddButtonType.axisTwo;
            this.axisTwoButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_3;
            this.axisTwoButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_none;
            this.axisTwoButton.FlatAppearance.BorderSize = 0;
            this.axisTwoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.axisTwoButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_1;
            this.axisTwoButton.Location = new System.Drawing.Point(45, 24);
            this.axisTwoButton.Margin = new System.Windows.Forms.Padding(0);
            this.axisTwoButton.Name = "axisTwoButton";
            this.axisTwoButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku2_1;
            this.axisTwoButton.Size = new System.Drawing.Size(45, 21);
            this.axisTwoButton.TabIndex = 52;
            this.axisTwoButton.TabStop = true;
            this.axisTwoButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.axisTwoButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // thirdButton
            // 
            this.thirdButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_2;
            this.thirdButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.thirdButton.ButtonID = OddConst.OddButtonType.third;
            this.thirdButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_3;
            this.thirdButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_none;
            this.thirdButton.FlatAppearance.BorderSize = 0;
            this.thirdButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.thirdButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_1;
            this.thirdButton.Location = new System.Drawing.Point(90, 0);
            this.thirdButton.Margin = new System.Windows.Forms.Padding(0);
            this.thirdButton.Name = "thirdButton";
            this.thirdButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_3chaku_1;
            this.thirdButton.Size = new System.Drawing.Size(45, 21);
            this.thirdButton.TabIndex = 52;
            this.thirdButton.TabStop = true;
            this.thirdButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.thirdButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // secondButton
            // 
            this.secondButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_2;
            this.secondButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.secondButton.ButtonID = OddConst.OddButtonType.second;
            this.secondButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_3;
            this.secondButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_none;
            this.secondButton.FlatAppearance.BorderSize = 0;
            this.secondButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.secondButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_1;
            this.secondButton.Location = new System.Drawing.Point(45, 0);
            this.secondButton.Margin = new System.Windows.Forms.Padding(0);
            this.secondButton.Name = "secondButton";
            this.secondButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_2chaku_1;
            this.secondButton.Size = new System.Drawing.Size(45, 21);
            this.secondButton.TabIndex = 52;
            this.secondButton.TabStop = true;
            this.secondButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.secondButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // place1_2Button
            // 
            this.place1_2Button.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_2chaku_2;
            this.place1_2Button.Appearance = System.Windows.Forms.Appearance.Button;
            this.place1_2Button.ButtonID = OddConst.OddButtonType.place1_2;
            this.place1_2Button.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_2chaku_3;
            this.place1_2Button.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_2none_1;
            this.place1_2Button.FlatAppearance.BorderSize = 0;
            this.place1_2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.place1_2Button.Image = global::Com.Solvaza.Odd.Properties.Resources.button_1_2chaku_1;
            this.place1_2Button.Location = new System.Drawing.Point(0, 48);
            this.place1_2Button.Margin = new System.Windows.Forms.Padding(0);
            this.place1_2Button.Name = "place1_2Button";
            this.place1_2Button.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1_2chaku_1;
            this.place1_2Button.Size = new System.Drawing.Size(45, 21);
            this.place1_2Button.TabIndex = 51;
            this.place1_2Button.TabStop = true;
            this.place1_2Button.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.place1_2Button.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // axisOneButton
            // 
            this.axisOneButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_2;
            this.axisOneButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.axisOneButton.ButtonID = OddConst.OddButtonType.axisOne;
            this.axisOneButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_3;
            this.axisOneButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_none;
            this.axisOneButton.FlatAppearance.BorderSize = 0;
            this.axisOneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.axisOneButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_1;
            this.axisOneButton.Location = new System.Drawing.Point(0, 24);
            this.axisOneButton.Margin = new System.Windows.Forms.Padding(0);
            this.axisOneButton.Name = "axisOneButton";
            this.axisOneButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_jiku1_1;
            this.axisOneButton.Size = new System.Drawing.Size(45, 21);
            this.axisOneButton.TabIndex = 51;
            this.axisOneButton.TabStop = true;
            this.axisOneButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.axisOneButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // firstButton
            // 
            this.firstButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_2;
            this.firstButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.firstButton.ButtonID = OddConst.OddButtonType.first;
            this.firstButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_3;
            this.firstButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_none;
            this.firstButton.FlatAppearance.BorderSize = 0;
            this.firstButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.firstButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_1;
            this.firstButton.Location = new System.Drawing.Point(0, 0);
            this.firstButton.Margin = new System.Windows.Forms.Padding(0);
            this.firstButton.Name = "firstButton";
            this.firstButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_1chaku_1;
            this.firstButton.Size = new System.Drawing.Size(45, 21);
            this.firstButton.TabIndex = 51;
            this.firstButton.TabStop = true;
            this.firstButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.firstButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // housikiGroup
            // 
            this.housikiGroup.Controls.Add(this.listButton);
            this.housikiGroup.Controls.Add(this.formButton);
            this.housikiGroup.Controls.Add(this.popularityButton);
            this.housikiGroup.Controls.Add(this.boxButton);
            this.housikiGroup.Controls.Add(this.nagasiButton);
            this.housikiGroup.Location = new System.Drawing.Point(868, 102);
            this.housikiGroup.Name = "housikiGroup";
            this.housikiGroup.Size = new System.Drawing.Size(136, 70);
            this.housikiGroup.TabIndex = 51;
            // 
            // listButton
            // 
            this.listButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_2;
            this.listButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.listButton.ButtonID = OddConst.OddButtonType.list;
            this.listButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_3;
            this.listButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_none;
            this.listButton.FlatAppearance.BorderSize = 0;
            this.listButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_1;
            this.listButton.Location = new System.Drawing.Point(0, 0);
            this.listButton.Margin = new System.Windows.Forms.Padding(0);
            this.listButton.Name = "listButton";
            this.listButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ichiran_1;
            this.listButton.Size = new System.Drawing.Size(66, 21);
            this.listButton.TabIndex = 48;
            this.listButton.TabStop = true;
            this.listButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.listButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // formButton
            // 
            this.formButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_formation_2;
            this.formButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.formButton.ButtonID = OddConst.OddButtonType.formation;
            this.formButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_formation_3;
            this.formButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_formation_none;
            this.formButton.FlatAppearance.BorderSize = 0;
            this.formButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.formButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_formation_1;
            this.formButton.Location = new System.Drawing.Point(0, 48);
            this.formButton.Margin = new System.Windows.Forms.Padding(0);
            this.formButton.Name = "formButton";
            this.formButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_formation_1;
            this.formButton.Size = new System.Drawing.Size(134, 21);
            this.formButton.TabIndex = 55;
            this.formButton.TabStop = true;
            this.formButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.formButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // popularityButton
            // 
            this.popularityButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_2;
            this.popularityButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.popularityButton.ButtonID = OddConst.OddButtonType.popularity;
            this.popularityButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_3;
            this.popularityButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_none;
            this.popularityButton.FlatAppearance.BorderSize = 0;
            this.popularityButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popularityButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_1;
            this.popularityButton.Location = new System.Drawing.Point(67, 0);
            this.popularityButton.Margin = new System.Windows.Forms.Padding(0);
            this.popularityButton.Name = "popularityButton";
            this.popularityButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_ninki_1;
            this.popularityButton.Size = new System.Drawing.Size(66, 21);
            this.popularityButton.TabIndex = 49;
            this.popularityButton.TabStop = true;
            this.popularityButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.popularityButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // boxButton
            // 
            this.boxButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_box_2;
            this.boxButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.boxButton.ButtonID = OddConst.OddButtonType.box;
            this.boxButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_box_3;
            this.boxButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_box_none;
            this.boxButton.FlatAppearance.BorderSize = 0;
            this.boxButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.boxButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_box_1;
            this.boxButton.Location = new System.Drawing.Point(67, 24);
            this.boxButton.Margin = new System.Windows.Forms.Padding(0);
            this.boxButton.Name = "boxButton";
            this.boxButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_box_1;
            this.boxButton.Size = new System.Drawing.Size(67, 21);
            this.boxButton.TabIndex = 54;
            this.boxButton.TabStop = true;
            this.boxButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.boxButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // nagasiButton
            // 
            this.nagasiButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_2;
            this.nagasiButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.nagasiButton.ButtonID = OddConst.OddButtonType.nagasi;
            this.nagasiButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_3;
            this.nagasiButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_none;
            this.nagasiButton.FlatAppearance.BorderSize = 0;
            this.nagasiButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nagasiButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_1;
            this.nagasiButton.Location = new System.Drawing.Point(0, 24);
            this.nagasiButton.Margin = new System.Windows.Forms.Padding(0);
            this.nagasiButton.Name = "nagasiButton";
            this.nagasiButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_nagashi_1;
            this.nagasiButton.Size = new System.Drawing.Size(67, 21);
            this.nagasiButton.TabIndex = 53;
            this.nagasiButton.TabStop = true;
            this.nagasiButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.nagasiButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.trifectaButton);
            this.panel3.Controls.Add(this.quiPlaceButton);
            this.panel3.Controls.Add(this.exactaButton);
            this.panel3.Controls.Add(this.bracketButton);
            this.panel3.Controls.Add(this.trioButton);
            this.panel3.Controls.Add(this.quinellaButton);
            this.panel3.Controls.Add(this.winButton);
            this.panel3.Location = new System.Drawing.Point(868, 23);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(136, 70);
            this.panel3.TabIndex = 52;
            // 
            // trifectaButton
            // 
            this.trifectaButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_2;
            this.trifectaButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.trifectaButton.ButtonID = OddConst.OddButtonType.sanrentan;
            this.trifectaButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_3;
            this.trifectaButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_none;
            this.trifectaButton.FlatAppearance.BorderSize = 0;
            this.trifectaButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.trifectaButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_1;
            this.trifectaButton.Location = new System.Drawing.Point(45, 48);
            this.trifectaButton.Margin = new System.Windows.Forms.Padding(0);
            this.trifectaButton.Name = "trifectaButton";
            this.trifectaButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrentan_1;
            this.trifectaButton.Size = new System.Drawing.Size(45, 21);
            this.trifectaButton.TabIndex = 56;
            this.trifectaButton.TabStop = true;
            this.trifectaButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.trifectaButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // quiPlaceButton
            // 
            this.quiPlaceButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wide_2;
            this.quiPlaceButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.quiPlaceButton.ButtonID = OddConst.OddButtonType.wide;
            this.quiPlaceButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wide_3;
            this.quiPlaceButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wide_none;
            this.quiPlaceButton.FlatAppearance.BorderSize = 0;
            this.quiPlaceButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quiPlaceButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_wide_1;
            this.quiPlaceButton.Location = new System.Drawing.Point(45, 24);
            this.quiPlaceButton.Margin = new System.Windows.Forms.Padding(0);
            this.quiPlaceButton.Name = "quiPlaceButton";
            this.quiPlaceButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wide_1;
            this.quiPlaceButton.Size = new System.Drawing.Size(45, 21);
            this.quiPlaceButton.TabIndex = 58;
            this.quiPlaceButton.TabStop = true;
            this.quiPlaceButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.quiPlaceButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // exactaButton
            // 
            this.exactaButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_2;
            this.exactaButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.exactaButton.ButtonID = OddConst.OddButtonType.umatan;
            this.exactaButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_3;
            this.exactaButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_none;
            this.exactaButton.FlatAppearance.BorderSize = 0;
            this.exactaButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exactaButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_1;
            this.exactaButton.Location = new System.Drawing.Point(90, 24);
            this.exactaButton.Margin = new System.Windows.Forms.Padding(0);
            this.exactaButton.Name = "exactaButton";
            this.exactaButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umatan_1;
            this.exactaButton.Size = new System.Drawing.Size(45, 21);
            this.exactaButton.TabIndex = 59;
            this.exactaButton.TabStop = true;
            this.exactaButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.exactaButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // bracketButton
            // 
            this.bracketButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_2;
            this.bracketButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.bracketButton.ButtonID = OddConst.OddButtonType.wakuren;
            this.bracketButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_3;
            this.bracketButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_none;
            this.bracketButton.FlatAppearance.BorderSize = 0;
            this.bracketButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bracketButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_1;
            this.bracketButton.Location = new System.Drawing.Point(90, 0);
            this.bracketButton.Margin = new System.Windows.Forms.Padding(0);
            this.bracketButton.Name = "bracketButton";
            this.bracketButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_wakuren_1;
            this.bracketButton.Size = new System.Drawing.Size(45, 21);
            this.bracketButton.TabIndex = 60;
            this.bracketButton.TabStop = true;
            this.bracketButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bracketButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // trioButton
            // 
            this.trioButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_2;
            this.trioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.trioButton.ButtonID = OddConst.OddButtonType.sanrenpuku;
            this.trioButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_3;
            this.trioButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_none;
            this.trioButton.FlatAppearance.BorderSize = 0;
            this.trioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.trioButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_1;
            this.trioButton.Location = new System.Drawing.Point(0, 48);
            this.trioButton.Margin = new System.Windows.Forms.Padding(0);
            this.trioButton.Name = "trioButton";
            this.trioButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_sanrenpuku_1;
            this.trioButton.Size = new System.Drawing.Size(45, 21);
            this.trioButton.TabIndex = 53;
            this.trioButton.TabStop = true;
            this.trioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.trioButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // quinellaButton
            // 
            this.quinellaButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_2;
            this.quinellaButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.quinellaButton.ButtonID = OddConst.OddButtonType.umaren;
            this.quinellaButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_3;
            this.quinellaButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_none;
            this.quinellaButton.FlatAppearance.BorderSize = 0;
            this.quinellaButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quinellaButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_1;
            this.quinellaButton.Location = new System.Drawing.Point(0, 24);
            this.quinellaButton.Margin = new System.Windows.Forms.Padding(0);
            this.quinellaButton.Name = "quinellaButton";
            this.quinellaButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_umaren_1;
            this.quinellaButton.Size = new System.Drawing.Size(45, 21);
            this.quinellaButton.TabIndex = 54;
            this.quinellaButton.TabStop = true;
            this.quinellaButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.quinellaButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
            // 
            // winButton
            // 
            this.winButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_2;
            this.winButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.winButton.ButtonID = OddConst.OddButtonType.tan_huku;
            this.winButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_3;
            this.winButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_none;
            this.winButton.FlatAppearance.BorderSize = 0;
            this.winButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.winButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_1;
            this.winButton.Location = new System.Drawing.Point(0, 0);
            this.winButton.Margin = new System.Windows.Forms.Padding(0);
            this.winButton.Name = "winButton";
            this.winButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_tan_fuku_1;
            this.winButton.Size = new System.Drawing.Size(89, 21);
            this.winButton.TabIndex = 55;
            this.winButton.TabStop = true;
            this.winButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.winButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HousikiClickHandler);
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
            // axisHorseLabel
            // 
            this.axisHorseLabel.AutoSize = true;
            this.axisHorseLabel.Location = new System.Drawing.Point(10, 9);
            this.axisHorseLabel.Name = "axisHorseLabel";
            this.axisHorseLabel.Size = new System.Drawing.Size(41, 12);
            this.axisHorseLabel.TabIndex = 65;
            this.axisHorseLabel.Text = "軸馬：";
            // 
            // axisHorseComboBox
            // 
            this.axisHorseComboBox.Location = new System.Drawing.Point(53, 5);
            this.axisHorseComboBox.Name = "axisHorseComboBox";
            this.axisHorseComboBox.Size = new System.Drawing.Size(148, 20);
            this.axisHorseComboBox.TabIndex = 66;
            this.axisHorseComboBox.SelectedIndexChanged += new System.EventHandler(this.AxisHorseComboBox_SelectedIndexChanged);
            // 
            // rankLabel
            // 
            this.rankLabel.AutoSize = true;
            this.rankLabel.Location = new System.Drawing.Point(205, 9);
            this.rankLabel.Name = "rankLabel";
            this.rankLabel.Size = new System.Drawing.Size(41, 12);
            this.rankLabel.TabIndex = 67;
            this.rankLabel.Text = "着順：";
            // 
            // rankComboBox
            // 
            this.rankComboBox.FormattingEnabled = true;
            this.rankComboBox.Items.AddRange(new object[] {
            "１着",
            "２着",
            "３着"});
            this.rankComboBox.Location = new System.Drawing.Point(246, 5);
            this.rankComboBox.Name = "rankComboBox";
            this.rankComboBox.Size = new System.Drawing.Size(50, 20);
            this.rankComboBox.TabIndex = 68;
            this.rankComboBox.Text = "１着";
            this.rankComboBox.SelectedIndexChanged += new System.EventHandler(this.RankComboBox_SelectedIndexChanged);
            // 
            // numberButtons1
            // 
            this.numberButtons1.IsOdd = true;
            this.numberButtons1.Location = new System.Drawing.Point(6, 27);
            this.numberButtons1.Name = "numberButtons1";
            this.numberButtons1.Size = new System.Drawing.Size(715, 74);
            this.numberButtons1.TabIndex = 58;
            this.numberButtons1.Visible = false;
            // 
            // purchaseButton
            // 
            this.purchaseButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_2;
            this.purchaseButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.purchaseButton.BackgroundImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_1;
            this.purchaseButton.ButtonID = OddConst.OddButtonType.place1_2;
            this.purchaseButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_3;
            this.purchaseButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_none;
            this.purchaseButton.FlatAppearance.BorderSize = 0;
            this.purchaseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.purchaseButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_1;
            this.purchaseButton.Location = new System.Drawing.Point(869, 311);
            this.purchaseButton.Margin = new System.Windows.Forms.Padding(0);
            this.purchaseButton.Name = "purchaseButton";
            this.purchaseButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_checkodds_1;
            this.purchaseButton.Size = new System.Drawing.Size(132, 39);
            this.purchaseButton.TabIndex = 70;
            this.purchaseButton.TabStop = true;
            this.purchaseButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.purchaseButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandlePurchaseButtonMouseClick);
            this.purchaseButton.CheckedChanged += new System.EventHandler(this.HousikiClickHandler);
            // 
            // oddReNewButton
            // 
            this.oddReNewButton.ActiveBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.oddReNewButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.oddReNewButton.BackgroundImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.oddReNewButton.ButtonID = OddConst.OddButtonType.place1_2;
            this.oddReNewButton.ClickBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_2;
            this.oddReNewButton.DisableBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.oddReNewButton.FlatAppearance.BorderSize = 0;
            this.oddReNewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oddReNewButton.Image = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.oddReNewButton.Location = new System.Drawing.Point(785, 6);
            this.oddReNewButton.Margin = new System.Windows.Forms.Padding(0);
            this.oddReNewButton.Name = "oddReNewButton";
            this.oddReNewButton.NormalBackImage = global::Com.Solvaza.Odd.Properties.Resources.button_odds_1;
            this.oddReNewButton.Size = new System.Drawing.Size(63, 18);
            this.oddReNewButton.TabIndex = 69;
            this.oddReNewButton.TabStop = true;
            this.oddReNewButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oddReNewButton.MouseLeave += new System.EventHandler(this.AnyMouseLeaveHander);
            this.oddReNewButton.MouseEnter += new System.EventHandler(this.OddReNewButton_MouseEnter);
            this.oddReNewButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OddReNewButton_MouseClick);
            this.oddReNewButton.CheckedChanged += new System.EventHandler(this.OddReNewButton_CheckedChanged);
            // 
            // webBrowserPanel
            // 
            this.webBrowserPanel.BackColor = System.Drawing.Color.Transparent;
            this.webBrowserPanel.Location = new System.Drawing.Point(5, 132);
            this.webBrowserPanel.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserPanel.Name = "webBrowserPanel";
            this.webBrowserPanel.Size = new System.Drawing.Size(851, 218);
            this.webBrowserPanel.TabIndex = 59;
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
            this.Controls.Add(this.purchaseButton);
            this.Controls.Add(this.oddReNewButton);
            this.Controls.Add(this.rankComboBox);
            this.Controls.Add(this.rankLabel);
            this.Controls.Add(this.axisHorseComboBox);
            this.Controls.Add(this.axisHorseLabel);
            this.Controls.Add(this.betCountTotalLabel2);
            this.Controls.Add(this.betCountTotalLabel1);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.selectNumberLabel);
            this.Controls.Add(this.webBrowserPanel);
            this.Controls.Add(this.numberButtons1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.housikiGroup);
            this.Controls.Add(this.nagasiGroup);
            this.Controls.Add(this.multiCheckBox);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Location = new System.Drawing.Point(0, 420);
            this.Name = "TateOddWindow";
            this.Size = new System.Drawing.Size(1016, 355);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OddWindow_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OddWindow_MouseClick);
            this.nagasiGroup.ResumeLayout(false);
            this.housikiGroup.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
