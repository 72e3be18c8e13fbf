using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using ellevo.impact.acquire;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
	public partial class PropertyGrid : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SplitContainer scMain;
		private System.Windows.Forms.SplitContainer scPropTable;
		private System.Windows.Forms.SplitContainer scControl;
		private System.Windows.Forms.Panel panDis;
		private System.Windows.Forms.SplitContainer scGrid;
		private System.Windows.Forms.RichTextBox rtbDis;
		public System.Windows.Forms.Label label1;
		private System.Windows.Forms.FlowLayoutPanel flpPropLabels;
		private System.Windows.Forms.FlowLayoutPanel flpPropControl;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.scMain = new System.Windows.Forms.SplitContainer();
			this.label1 = new System.Windows.Forms.Label();
			this.scPropTable = new System.Windows.Forms.SplitContainer();
			this.scControl = new System.Windows.Forms.SplitContainer();
			this.scGrid = new System.Windows.Forms.SplitContainer();
			this.flpPropLabels = new System.Windows.Forms.FlowLayoutPanel();
			this.flpPropControl = new System.Windows.Forms.FlowLayoutPanel();
			this.panDis = new System.Windows.Forms.Panel();
			this.rtbDis = new System.Windows.Forms.RichTextBox();
			this.scMain.Panel1.SuspendLayout();
			this.scMain.Panel2.SuspendLayout();
			this.scMain.SuspendLayout();
			this.scPropTable.Panel1.SuspendLayout();
			this.scPropTable.Panel2.SuspendLayout();
			this.scPropTable.SuspendLayout();
			this.scControl.Panel2.SuspendLayout();
			this.scControl.SuspendLayout();
			this.scGrid.Panel1.SuspendLayout();
			this.scGrid.Panel2.SuspendLayout();
			this.scGrid.SuspendLayout();
			this.panDis.SuspendLayout();
			this.SuspendLayout();
			// 
			// scMain
			// 
			this.scMain.BackColor = System.Drawing.Color.White;
			this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scMain.IsSplitterFixed = true;
			this.scMain.Location = new System.Drawing.Point(0, 0);
			this.scMain.Name = "scMain";
			this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scMain.Panel1
			// 
			this.scMain.Panel1.Controls.Add(this.label1);
			// 
			// scMain.Panel2
			// 
			this.scMain.Panel2.Controls.Add(this.scPropTable);
			this.scMain.Size = new System.Drawing.Size(670, 526);
			this.scMain.SplitterDistance = 27;
			this.scMain.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(49)))), ((int)(((byte)(49)))));
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(670, 27);
			this.label1.TabIndex = 0;
			this.label1.Text = "Properties";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// scPropTable
			// 
			this.scPropTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scPropTable.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.scPropTable.Location = new System.Drawing.Point(0, 0);
			this.scPropTable.Name = "scPropTable";
			this.scPropTable.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scPropTable.Panel1
			// 
			this.scPropTable.Panel1.AutoScroll = true;
			this.scPropTable.Panel1.Controls.Add(this.scControl);
			// 
			// scPropTable.Panel2
			// 
			this.scPropTable.Panel2.Controls.Add(this.panDis);
			this.scPropTable.Size = new System.Drawing.Size(670, 495);
			this.scPropTable.SplitterDistance = 424;
			this.scPropTable.TabIndex = 0;
			// 
			// scControl
			// 
			this.scControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scControl.Location = new System.Drawing.Point(0, 0);
			this.scControl.Name = "scControl";
			this.scControl.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scControl.Panel1
			// 
			this.scControl.Panel1.AutoScroll = true;
			this.scControl.Panel1Collapsed = true;
			// 
			// scControl.Panel2
			// 
			this.scControl.Panel2.AutoScroll = true;
			this.scControl.Panel2.Controls.Add(this.scGrid);
			this.scControl.Size = new System.Drawing.Size(670, 424);
			this.scControl.SplitterDistance = 74;
			this.scControl.TabIndex = 0;
			// 
			// scGrid
			// 
			this.scGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.scGrid.BackColor = System.Drawing.Color.LightGray;
			this.scGrid.Location = new System.Drawing.Point(0, 0);
			this.scGrid.Name = "scGrid";
			// 
			// scGrid.Panel1
			// 
			this.scGrid.Panel1.BackColor = System.Drawing.Color.LightGray;
			this.scGrid.Panel1.Controls.Add(this.flpPropLabels);
			// 
			// scGrid.Panel2
			// 
			this.scGrid.Panel2.BackColor = System.Drawing.Color.LightGray;
			this.scGrid.Panel2.Controls.Add(this.flpPropControl);
			this.scGrid.Size = new System.Drawing.Size(670, 381);
			this.scGrid.SplitterDistance = 262;
			this.scGrid.SplitterWidth = 2;
			this.scGrid.TabIndex = 0;
			// 
			// flpPropLabels
			// 
			this.flpPropLabels.BackColor = System.Drawing.Color.LightGray;
			this.flpPropLabels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpPropLabels.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpPropLabels.Location = new System.Drawing.Point(0, 0);
			this.flpPropLabels.Margin = new System.Windows.Forms.Padding(1);
			this.flpPropLabels.Name = "flpPropLabels";
			this.flpPropLabels.Size = new System.Drawing.Size(262, 381);
			this.flpPropLabels.TabIndex = 0;
			this.flpPropLabels.WrapContents = false;
			// 
			// flpPropControl
			// 
			this.flpPropControl.BackColor = System.Drawing.Color.LightGray;
			this.flpPropControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpPropControl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpPropControl.Location = new System.Drawing.Point(0, 0);
			this.flpPropControl.Margin = new System.Windows.Forms.Padding(1);
			this.flpPropControl.Name = "flpPropControl";
			this.flpPropControl.Size = new System.Drawing.Size(406, 381);
			this.flpPropControl.TabIndex = 0;
			this.flpPropControl.WrapContents = false;
			this.flpPropControl.Resize += new System.EventHandler(this.flpPropControl_Resize);
			// 
			// panDis
			// 
			this.panDis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panDis.Controls.Add(this.rtbDis);
			this.panDis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panDis.Location = new System.Drawing.Point(0, 0);
			this.panDis.Name = "panDis";
			this.panDis.Size = new System.Drawing.Size(670, 67);
			this.panDis.TabIndex = 0;
			// 
			// rtbDis
			// 
			this.rtbDis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbDis.Location = new System.Drawing.Point(0, 0);
			this.rtbDis.Name = "rtbDis";
			this.rtbDis.Size = new System.Drawing.Size(668, 65);
			this.rtbDis.TabIndex = 0;
			this.rtbDis.Text = "";
			// 
			// PropertyGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.scMain);
			this.Name = "PropertyGrid";
			this.Size = new System.Drawing.Size(670, 526);
			this.scMain.Panel1.ResumeLayout(false);
			this.scMain.Panel2.ResumeLayout(false);
			this.scMain.ResumeLayout(false);
			this.scPropTable.Panel1.ResumeLayout(false);
			this.scPropTable.Panel2.ResumeLayout(false);
			this.scPropTable.ResumeLayout(false);
			this.scControl.Panel2.ResumeLayout(false);
			this.scControl.ResumeLayout(false);
			this.scGrid.Panel1.ResumeLayout(false);
			this.scGrid.Panel2.ResumeLayout(false);
			this.scGrid.ResumeLayout(false);
			this.panDis.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public class PropertyGridLabelItem : FlowLayoutPanel
		{
			public delegate void PropertyCollapse(object sender, PropertyCatArgs e);
			public event PropertyCollapse PropCollapse;

			public Component Component
			{
				get { return m_component; }
			}
			private Component m_component = null;

			public bool isChild
			{
				get { return _isChild; }
				set { _isChild = value; }
			}

			private PGCat01Panel HoverLabel;
			private PropertyGridControlItem m_controlPanel = null;
			private RichTextBox m_docPanel = null;

			public bool isList
			{
				get { return _isList; }
				set { _isList = value; }
			}
			private bool _isList = false;

			public bool Collapsed
			{
				get
				{
					return _Collapsed;
				}
				set
				{
					if (isList)
					{
						_Collapsed = value;
						if (!_Collapsed)
						{
							HoverLabel.panAdd.Visible = false;
							this.AutoSize = true;
							PropertyCatArgs arg = new PropertyCatArgs(_Collapsed, Height);
							PropCollapse(this, arg);
						}
						else
						{
							HoverLabel.panAdd.Visible = true;
							this.AutoSize = false;
							PropertyCatArgs arg = new PropertyCatArgs(_Collapsed, Height);
							PropCollapse(this, arg);
						}
						if (m_controlPanel != null)
						{
							m_controlPanel.Collapsed = _Collapsed;
						}
					}
				}
			}
			private int MAX_WIDTH = 999999;
			private int MAX_HEIGHT = 999999;
			
			private int ROW_HEIGHT = 20;

			private string strText = string.Empty;
			private bool _Collapsed = true;
			private bool _isChild = true;

			public PropertyGridLabelItem(Component comp, string text, bool isList, bool isChild)
			{
				m_component = comp;
				strText = text;
				this.isList = isList;
				this.isChild = isChild;
				
				Margin = new Padding(this.isChild ? 20 : 0, 1, 0, 0);
				MaximumSize = new Size(MAX_WIDTH, MAX_HEIGHT);
				MinimumSize = new Size(5000, ROW_HEIGHT);
				FlowDirection = FlowDirection.TopDown;
				Location = new System.Drawing.Point(0, 0);
				Padding = new System.Windows.Forms.Padding(0);
				BackColor = PropertyGrid._BackBorderColor;
				WrapContents = false;
				AutoSize = false;
				Height = ROW_HEIGHT;
				Visible = (m_component == null) ? true : comp.isVisible;

				HoverLabel = new PGCat01Panel(text);
				HoverLabel.Size = new System.Drawing.Size(this.Width, 20);
				HoverLabel.Location = new System.Drawing.Point(0, 0);
				HoverLabel.CollapseVisible = isList;
				HoverLabel.CatLabel.ForeColor = (m_component != null) && (m_component.isDefault) ? _DefaultPropertyValue : _NonDefaultPropertyValue;
				HoverLabel.BackColor = isList ? _BackColorList : _BackColorPropertyItem;
				HoverLabel.panAdd.Click += panAdd_Click;
				HoverLabel.panSub.Click += panAdd_Click;
				HoverLabel.BorderPanel.Click += panAdd_Click;
				HoverLabel.DoubleClick += panAdd_Click;
				HoverLabel.Click += HoverLabel_Click;
				HoverLabel.CatLabel.Click += HoverLabel_Click;
				HoverLabel.PanTrans.Click += panAdd_Click;
				HoverLabel.CatLabel.DoubleClick += panAdd_Click;
				Controls.Add(HoverLabel);
			}

			public void SetControlPanel(PropertyGridControlItem controlPanel)
			{
				m_controlPanel = controlPanel;
			}
			public void SetDocPanel(RichTextBox docPanel)
			{
				m_docPanel = docPanel;
			}
			public void CheckPropertyState()
			{
				if (m_component != null)
				{
					this.Visible = m_component.isVisible;
					HoverLabel.CatLabel.ForeColor = m_component.isDefault ? _DefaultPropertyValue : _NonDefaultPropertyValue;
				}
				foreach (Control c in Controls)
				{
					if (c.GetType() == typeof(PropertyGridLabelItem))
						((PropertyGridLabelItem)c).CheckPropertyState();
				}
			}
			private void panAdd_Click(object sender, EventArgs e)
			{
				Collapsed = !Collapsed;
			}

			private void HoverLabel_Click(object sender, EventArgs e)
			{
				if (m_docPanel != null && m_component != null) 
					m_docPanel.Text = m_component.docString;
			}
		}

		public Color BackColorList
		{
			get
			{
				return _BackColorList;
			}
			set
			{
				_BackColorList = value;
			}
		}
		private static Color _BackColorList = Color.Gainsboro;
		public Color BackBorderColor
		{
			get
			{
				return _BackBorderColor;
			}
			set
			{
				_BackBorderColor = value;
			}
		}
		private static Color _BackBorderColor = Color.LightGray;
		public Color BackColorPropertyItem
		{
			get
			{
				return _BackColorPropertyItem;
			}
			set
			{
				_BackColorPropertyItem = value;
			}
		}
		private static Color _BackColorPropertyItem = Color.White;
		public Color DefaultPropertyValue
		{
			get
			{
				return _DefaultPropertyValue;
			}
			set
			{
				_DefaultPropertyValue = value;
			}
		}
		private static Color _DefaultPropertyValue = Color.SteelBlue;
		public Color NonDefaultPropertyValue
		{
			get
			{
				return _NonDefaultPropertyValue;
			}
			set
			{
				_NonDefaultPropertyValue = value;
			}
		}
		private static Color _NonDefaultPropertyValue = Color.Black;

		public class PropertyGridControlItem : FlowLayoutPanel
		{
			public delegate void PropertyCollapse(object sender);
			public event PropertyCollapse PropCollapse;
			public delegate void PropertyValueChanged(object sender);
			public event PropertyValueChanged ValueChanged;

			private bool _isList = false;
			public bool isList
			{
				get { return _isList; }
				set { _isList = value; }
			}

			private Component m_component = null;

			public bool isChild
			{
				get { return _isChild; }
				set { _isChild = value; }
			}
			
			public bool Collapsed
			{
				get
				{
					return _Collapsed;
				}
				set
				{
					if (isList)
					{
						_Collapsed = value;
						AutoSize = !value;
						MaximumSize = new Size(MAX_WIDTH, _Collapsed ? ROW_HEIGHT : MAX_HEIGHT);
					}
				}
			}
			private int MAX_WIDTH = 999999;
			private int MAX_HEIGHT = 999999;

			private int ROW_HEIGHT = 20;
			private bool _Collapsed = true;
			private bool _isChild = true;
			private bool _isUpdating = false;

			private List<Control> m_controlList = new List<Control>();
			private List<Control> m_statistics = new List<Control>();
			private System.Windows.Forms.Timer m_updatePropertiesTimer = new System.Windows.Forms.Timer();

			public PropertyGridControlItem(Component comp, bool isList)
			{
				m_component = comp;
				this.isList = isList;

				MaximumSize = new Size(MAX_WIDTH, MAX_HEIGHT);
				FlowDirection = FlowDirection.TopDown;
				Location = new System.Drawing.Point(0, 0);
				Padding = new System.Windows.Forms.Padding(0);
				Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
				BackColor = PropertyGrid._BackBorderColor;
				WrapContents = false;
				AutoSize = false; 
				Height = ROW_HEIGHT;
				Visible = (m_component == null) ? true : m_component.isVisible;
				
				this.Resize += PropertyGridControlItem_Resize;
				
				if (m_component != null)
				{
					TComponentType compTypeNew = m_component.type;
					switch (compTypeNew)
					{
						case ellevo.impact.acquire.TComponentType.ctPropInt:
						{
							PropertyI compInt = (PropertyI)m_component;
							if (!compInt.hasDict)
							{
								Panel intPanel = new Panel();
								intPanel.Location = new Point(0, 0);
								intPanel.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
								intPanel.BackColor = PropertyGrid._BackColorPropertyItem;
								intPanel.Margin = new System.Windows.Forms.Padding(0);
								intPanel.Padding = new System.Windows.Forms.Padding(0);
								intPanel.Enabled = compInt.isWriteable;
								Controls.Add(intPanel);
							
								Button valBut = new Button();
								valBut.Location = new Point(0, 0);
								valBut.MaximumSize = new Size(20, ROW_HEIGHT);
								valBut.MinimumSize = new Size(20, ROW_HEIGHT);
								valBut.BackColor = PropertyGrid._BackColorPropertyItem;
								valBut.Margin = new System.Windows.Forms.Padding(0);
								valBut.Padding = new System.Windows.Forms.Padding(0);
								valBut.Dock = DockStyle.Left;
								valBut.TextAlign = ContentAlignment.MiddleLeft;
								valBut.BackgroundImage = Resources.device_property_slider;
								valBut.Click += new System.EventHandler(valBut_Click);
							
								intPanel.Controls.Add(valBut);
							
								NumericUpDown integerValue = new NumericUpDown();
								integerValue.Location = new Point(0, 0);
								integerValue.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
								integerValue.BackColor = PropertyGrid._BackColorPropertyItem;
								integerValue.Margin = new System.Windows.Forms.Padding(0);
								integerValue.Dock = DockStyle.Left;
								integerValue.Maximum = compInt.hasMaxValue ? compInt.maxValue : Int32.MaxValue;
								integerValue.Minimum = compInt.hasMinValue ? compInt.minValue : Int32.MinValue;
								try
								{
									integerValue.Value = compInt.read();
								}
								catch (Exception e)
								{
									System.Console.WriteLine(e.Message);
								}
								integerValue.ValueChanged += nud_ValueChanged;
							
								intPanel.Controls.Add(integerValue);
								m_controlList.Add(integerValue);
								if (m_component.parent.name == "Statistics")
								{
									m_statistics.Add(integerValue);
								}
							}
							else
							{
								ComboBox comboInt = new ComboBox();
								List<KeyValuePair<string, int>> kvpliH = new List<KeyValuePair<string, int>>();
								compInt.getTranslationDict(kvpliH);
								for(int index = 0; index < kvpliH.Count; index++)
								{
									comboInt.Items.Add(kvpliH[index].Key);
								}
								string val = compInt.readS();
								comboInt.SelectedIndex = comboInt.Items.IndexOf(val);
								comboInt.BackColor = _BackColorPropertyItem;
								comboInt.Location = new Point(0, 0);
								comboInt.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
								comboInt.Margin = new System.Windows.Forms.Padding(0);
								comboInt.Enabled = compInt.isWriteable;
								comboInt.SelectedIndexChanged += cb_SelectedIndexChanged;
								Controls.Add(comboInt);
								m_controlList.Add(comboInt);
								m_controlList.Add(comboInt);
								if (m_component.parent.name == "Statistics")
								{
									m_statistics.Add(comboInt);
								}
							}
						}
						break;
						case ellevo.impact.acquire.TComponentType.ctPropInt64:
						{
							PropertyI64 compInt64 = (PropertyI64)m_component;
							if (!compInt64.hasDict)
							{
								Panel intPanel = new Panel();
								intPanel.Location = new Point(0, 0);
								intPanel.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
								intPanel.BackColor = PropertyGrid._BackColorPropertyItem;
								intPanel.Margin = new System.Windows.Forms.Padding(0);
								intPanel.Padding = new System.Windows.Forms.Padding(0);
								intPanel.Enabled = compInt64.isWriteable;
								Controls.Add(intPanel);
							
								Button valBut = new Button();
								valBut.Location = new Point(0, 0);
								valBut.MaximumSize = new Size(20, ROW_HEIGHT);
								valBut.MinimumSize = new Size(20, ROW_HEIGHT);
								valBut.BackColor = PropertyGrid._BackColorPropertyItem;
								valBut.Margin = new System.Windows.Forms.Padding(0);
								valBut.Padding = new System.Windows.Forms.Padding(0);
								valBut.Dock = DockStyle.Left;
								valBut.TextAlign = ContentAlignment.MiddleLeft;
								valBut.BackgroundImage = Resources.device_property_slider;
								valBut.Click += new System.EventHandler(valBut_Click);
							
								intPanel.Controls.Add(valBut);
							
								NumericUpDown integerValue = new NumericUpDown();
								integerValue.Location = new Point(0, 0);
								integerValue.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
								integerValue.BackColor = PropertyGrid._BackColorPropertyItem;
								integerValue.Margin = new System.Windows.Forms.Padding(0);
								integerValue.Dock = DockStyle.Left;
								integerValue.Maximum = compInt64.hasMaxValue ? compInt64.maxValue : Int64.MaxValue;
								integerValue.Minimum = compInt64.hasMinValue ? compInt64.minValue : Int64.MinValue;
								try
								{
									integerValue.Value = compInt64.read();
								}
								catch (Exception e)
								{
									System.Console.WriteLine(e.Message);
								}
								integerValue.ValueChanged += nud_ValueChanged;
							
								intPanel.Controls.Add(integerValue);
								m_controlList.Add(integerValue);
								if (m_component.parent.name == "Statistics")
								{
									m_statistics.Add(integerValue);
								}
							}
							else
							{
								ComboBox comboInt = new ComboBox();
								List<KeyValuePair<string, Int64>> kvpliH = new List<KeyValuePair<string, Int64>>();
								compInt64.getTranslationDict(kvpliH);
								for(int index = 0; index < kvpliH.Count; index++)
								{
									comboInt.Items.Add(kvpliH[index].Key);
								}
								string val = compInt64.readS();
								comboInt.SelectedIndex = comboInt.Items.IndexOf(val);
								comboInt.BackColor = _BackColorPropertyItem;
								comboInt.Location = new Point(0, 0);
								comboInt.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
								comboInt.Margin = new System.Windows.Forms.Padding(0);
								comboInt.Enabled = compInt64.isWriteable;
								comboInt.SelectedIndexChanged += cb_SelectedIndexChanged;
								Controls.Add(comboInt);
								m_controlList.Add(comboInt);
								m_controlList.Add(comboInt);
								if (m_component.parent.name == "Statistics")
								{
									m_statistics.Add(comboInt);
								}
							}
						}
						break;
						case ellevo.impact.acquire.TComponentType.ctPropFloat:
						{
							PropertyF compF = (PropertyF)m_component;
							Panel floatPanel = new Panel();
							floatPanel.Location = new Point(0, 0);
							floatPanel.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
							floatPanel.BackColor = PropertyGrid._BackColorPropertyItem;
							floatPanel.Margin = new System.Windows.Forms.Padding(0);
							floatPanel.Padding = new System.Windows.Forms.Padding(0);
							floatPanel.Enabled = compF.isWriteable;
							Controls.Add(floatPanel);
							
							Button valBut = new Button();
							valBut.Location = new Point(0, 0);
							valBut.MaximumSize = new Size(20, ROW_HEIGHT);
							valBut.MinimumSize = new Size(20, ROW_HEIGHT);
							valBut.BackColor = PropertyGrid._BackColorPropertyItem;
							valBut.Margin = new System.Windows.Forms.Padding(0);
							valBut.Padding = new System.Windows.Forms.Padding(0);
							valBut.Dock = DockStyle.Left;
							valBut.TextAlign = ContentAlignment.MiddleLeft;
							valBut.BackgroundImage = Resources.device_property_slider;
							valBut.Click += new System.EventHandler(valBut_Click);
							
							floatPanel.Controls.Add(valBut);
							
							NumericUpDown doubleValue = new NumericUpDown();
							doubleValue.Location = new Point(0, 0);
							doubleValue.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
							doubleValue.BackColor = PropertyGrid._BackColorPropertyItem;
							doubleValue.Margin = new System.Windows.Forms.Padding(0);
							doubleValue.Dock = DockStyle.Left;
							
							doubleValue.Increment = compF.hasStepWidth ? ((decimal)compF.stepWidth) : 1;
							doubleValue.Maximum = (compF.hasMaxValue && compF.maxValue <= (double)Decimal.MaxValue) ? ((decimal)compF.maxValue) : Decimal.MaxValue;
							doubleValue.Minimum = (compF.hasMinValue && compF.minValue >= (double)Decimal.MinValue) ? ((decimal)compF.minValue) : Decimal.MinValue;
							doubleValue.DecimalPlaces = 3;
							try
							{
								doubleValue.Value = ((decimal)compF.read());
							}
							catch (Exception e)
							{
								System.Console.WriteLine(e.Message);
							}
							doubleValue.Enabled = compF.isWriteable;
							doubleValue.ValueChanged += nud_ValueChanged;
							floatPanel.Controls.Add(doubleValue);
							m_controlList.Add(doubleValue);
							if (m_component.parent.name == "Statistics")
							{
								m_statistics.Add(doubleValue);
							}
						}
						break;
						case ellevo.impact.acquire.TComponentType.ctPropString:
						{
							PropertyS strProp = (PropertyS)m_component;
							TextBox stringValue = new TextBox();
							stringValue.Location = new Point(0, 0);
							stringValue.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
							stringValue.BackColor = PropertyGrid._BackColorPropertyItem;
							stringValue.Margin = new System.Windows.Forms.Padding(0);
							stringValue.Text = strProp.readS();
							stringValue.Enabled = strProp.isWriteable;
							stringValue.TextChanged += tb_TextChanged;
							Controls.Add(stringValue);
							m_controlList.Add(stringValue);
							if (m_component.parent.name == "Statistics")
							{
								m_statistics.Add(stringValue);
							}
						}
						break;
						case ellevo.impact.acquire.TComponentType.ctPropPtr:
						{
							PropertyPtr ptrProp = (PropertyPtr)m_component;
							TextBox ptrTB = new TextBox();
							ptrTB.Location = new Point(0, 0);
							ptrTB.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
							ptrTB.BackColor = PropertyGrid._BackColorPropertyItem;
							ptrTB.Margin = new System.Windows.Forms.Padding(0);
							ptrTB.Text = ptrProp.readS();
							ptrTB.Enabled = ptrProp.isWriteable;
							ptrTB.TextChanged += tb_TextChanged;
							Controls.Add(ptrTB);
							m_controlList.Add(ptrTB);
							if (m_component.parent.name == "Statistics")
							{
								m_statistics.Add(ptrTB);
							}
						}
						break;
						case ellevo.impact.acquire.TComponentType.ctMeth:
						{
							Method method = (Method)m_component;
							Button methodBut = new Button();
							methodBut.Location = new Point(0, 0);
							methodBut.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
							methodBut.Text = method.name;
							Controls.Add(methodBut);
						}
						break;
						default:
						{
							try
							{ 
								Panel defPanel = new Panel();
								defPanel.Location = new Point(0, 0);
								defPanel.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
								defPanel.BackColor = PropertyGrid._BackColorList;
								defPanel.Margin = new System.Windows.Forms.Padding(0);
								defPanel.Padding = new System.Windows.Forms.Padding(0);
								Controls.Add(defPanel);
							}
							catch (Exception e)
							{
								System.Console.WriteLine(e.Message);
							}
						}
						break;
					}
				}
				else
				{
					Panel defPanel = new Panel();
					defPanel.Location = new Point(0, 0);
					defPanel.MaximumSize = new Size(MAX_WIDTH, ROW_HEIGHT);
					defPanel.BackColor = PropertyGrid._BackColorList;
					defPanel.Margin = new System.Windows.Forms.Padding(0);
					defPanel.Padding = new System.Windows.Forms.Padding(0);
					Controls.Add(defPanel);
				}
				m_updatePropertiesTimer.Interval = 1000;
				m_updatePropertiesTimer.Tick += m_updatePropertiesTimer_Tick;
				m_updatePropertiesTimer.Start();
			}
			
			public void CheckPropertyState()
			{
				if (m_component != null)
				{
					this.Visible = m_component.isVisible;
				}
				foreach (Control c in Controls)
				{
					if (c.GetType() == typeof(PropertyGridControlItem))
						((PropertyGridControlItem)c).CheckPropertyState();
				}
			}
			
			public void UpdateProperties()
			{
				_isUpdating = true;
				if (m_component != null)
				{
					foreach (Control c in m_controlList)
					{
						try
						{ 
							if (c.GetType() == typeof(NumericUpDown))
							{
								TComponentType compTypeNew = m_component.type;
								switch (compTypeNew)
								{
									case ellevo.impact.acquire.TComponentType.ctPropInt:
										PropertyI pi1 = (PropertyI)m_component;
										NumericUpDown nud1 = (NumericUpDown)c;
										nud1.Enabled = pi1.isWriteable;
										if((pi1.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											nud1.Value = pi1.read();
										break;
									case ellevo.impact.acquire.TComponentType.ctPropInt64:
										PropertyI64 pi2 = (PropertyI64)m_component;
										NumericUpDown nud2 = (NumericUpDown)c;
										nud2.Enabled = pi2.isWriteable;
										if((pi2.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											nud2.Value = pi2.read();
										break;
									case ellevo.impact.acquire.TComponentType.ctPropFloat:
										PropertyF pf = (PropertyF)m_component;
										NumericUpDown nud3 = (NumericUpDown)c;
										nud3.Enabled = pf.isWriteable;
										if((pf.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											nud3.Value = Convert.ToDecimal(pf.read());
										break;
								}
							}
							if (c.GetType() == typeof(TextBox))
							{
								TComponentType compTypeNew = m_component.type;
								switch (compTypeNew)
								{
									case ellevo.impact.acquire.TComponentType.ctPropString:
									case ellevo.impact.acquire.TComponentType.ctPropPtr:
										ellevo.impact.acquire.Property p = (ellevo.impact.acquire.Property)m_component;
										TextBox tbox = (TextBox)c;
										tbox.Enabled = p.isWriteable;
										if((p.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											tbox.Text = p.readS();
										break;
								}
							}
						}
						catch(Exception e)
						{
							System.Console.WriteLine(e.Message);
						}
					}
				}
				foreach (Control c in Controls)
				{
					if (c.GetType() == typeof(PropertyGridControlItem))
						((PropertyGridControlItem)c).UpdateProperties();
				}
				_isUpdating = false;
			}
			
			public void UpdateStatistics()
			{
				_isUpdating = true;
				if (m_component != null)
				{
					foreach (Control c in m_statistics)
					{
						try
						{ 
							if (c.GetType() == typeof(NumericUpDown))
							{
								TComponentType compTypeNew = m_component.type;
								switch (compTypeNew)
								{
									case ellevo.impact.acquire.TComponentType.ctPropInt:
										PropertyI pi1 = (PropertyI)m_component;
										NumericUpDown nud1 = (NumericUpDown)c;
										nud1.Enabled = pi1.isWriteable;
										if((pi1.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											nud1.Value = pi1.read();
										break;
									case ellevo.impact.acquire.TComponentType.ctPropInt64:
										PropertyI64 pi2 = (PropertyI64)m_component;
										NumericUpDown nud2 = (NumericUpDown)c;
										nud2.Enabled = pi2.isWriteable;
										if((pi2.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											nud2.Value = pi2.read();
										break;
									case ellevo.impact.acquire.TComponentType.ctPropFloat:
										PropertyF pf = (PropertyF)m_component;
										NumericUpDown nud3 = (NumericUpDown)c;
										nud3.Enabled = pf.isWriteable;
										if((pf.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											nud3.Value = Convert.ToDecimal(pf.read());
										break;
								}
							}
							if (c.GetType() == typeof(TextBox))
							{
								TComponentType compTypeNew = m_component.type;
								switch (compTypeNew)
								{
									case ellevo.impact.acquire.TComponentType.ctPropString:
									case ellevo.impact.acquire.TComponentType.ctPropPtr:
										ellevo.impact.acquire.Property p = (ellevo.impact.acquire.Property)m_component;
										TextBox tbox = (TextBox)c;
										tbox.Enabled = p.isWriteable;
										if((p.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											tbox.Text = p.readS();
										break;
								}
							}
						}
						catch(Exception e)
						{
							System.Console.WriteLine(e.Message);
						}
					}
				}
				foreach (Control c in Controls)
				{
					if (c.GetType() == typeof(PropertyGridControlItem))
						((PropertyGridControlItem)c).UpdateStatistics();
				}
				_isUpdating = false;
			}

			public void Close()
			{
				if (m_updatePropertiesTimer != null)
				{
					m_updatePropertiesTimer.Stop();
					m_updatePropertiesTimer.Dispose();
					m_updatePropertiesTimer = null;
				}
				m_controlList.Clear();
				m_controlList = null;
				m_statistics.Clear();
				m_statistics = null;
				m_component = null;
				// a copy: disposing a control removes it from the collection
				foreach(Control c in new System.Collections.ArrayList(Controls))
				{
					if(c.GetType() == typeof(PropertyGridControlItem))
					{
						((PropertyGridControlItem)c).Close();
						c.Dispose();
					}
				}
			}
			private void m_updatePropertiesTimer_Tick(object sender, EventArgs e)
			{
				UpdateStatistics();
			}

			private void PropertyGridControlItem_Resize(object sender, EventArgs e)
			{
				Size = new Size(Parent.Width, this.Height);
				foreach (Control c in Controls)
				{
					c.Width = this.Width;
					foreach (Control c2 in c.Controls)
					{
						if (c2.GetType() == typeof(NumericUpDown))
						{
							c2.Width = (c.Width - 20);
						}
					}
				}
			}
			private void cb_SelectedIndexChanged(object sender, EventArgs e)
			{
				if ((m_component != null) && (_isUpdating == false))
				{
					ellevo.impact.acquire.Property p = (ellevo.impact.acquire.Property)m_component;
					try
					{
						p.writeS(((ComboBox)sender).SelectedItem.ToString());
						if (ValueChanged != null)
							ValueChanged(this);
						if (PropCollapse != null)
							PropCollapse(this);
					}
					catch (Exception ex)
					{
						System.Console.WriteLine(ex);
					}
				}
			}
			private void nud_ValueChanged(object sender, EventArgs e)
			{
				if ((m_component != null) && (_isUpdating == false))
				{
					try
					{
						switch (m_component.type)
						{ 
							case ellevo.impact.acquire.TComponentType.ctPropInt:
								PropertyI pi1 = (PropertyI)m_component;
								pi1.write(((int)((NumericUpDown)sender).Value));
								if (ValueChanged != null)
									ValueChanged(this);
								break;
							case ellevo.impact.acquire.TComponentType.ctPropInt64:
								PropertyI64 pi2 = (PropertyI64)m_component;
								pi2.write(((Int64)((NumericUpDown)sender).Value));
								if (ValueChanged != null)
									ValueChanged(this);
								break;
							case ellevo.impact.acquire.TComponentType.ctPropFloat:
								PropertyF pf = (PropertyF)m_component;
								pf.write((double)(((NumericUpDown)sender).Value));
								if (ValueChanged != null)
									ValueChanged(this);
								break;
						}
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			private void tb_TextChanged(object sender, EventArgs e)
			{
				if ((m_component != null) && (_isUpdating == false))
				{
					TComponentType compTypeNew = m_component.type;
					switch (compTypeNew)
					{
						case ellevo.impact.acquire.TComponentType.ctPropString:
						case ellevo.impact.acquire.TComponentType.ctPropPtr:
							ellevo.impact.acquire.Property p = (ellevo.impact.acquire.Property)m_component;
							try
							{
								p.writeS(((TextBox)sender).Text);
							}
							catch (Exception ex)
							{
								System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								((TextBox)sender).Text = p.readS();
							}
							break;
						default:
							System.Windows.Forms.MessageBox.Show(new NotSupportedException(m_component.type.ToString() + " is not supported!").Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							break;
					}
				}
			}
			private void valBut_Click(object sender, EventArgs e)
			{
				if (m_component != null)
				{
					FPropertySlider sliderPanel = new FPropertySlider();
					sliderPanel.propSlider.SetComponent(ref m_component);
					sliderPanel.DesktopLocation = new Point(Cursor.Position.X - 70, Cursor.Position.Y - (sliderPanel.Height / 2));
					if (sliderPanel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						TComponentType compTypeNew = m_component.type;
						switch (compTypeNew)
						{
							case ellevo.impact.acquire.TComponentType.ctPropInt:
								PropertyI pi1 = (PropertyI)m_component;
								foreach (Control c in Controls)
								{
									if (c.GetType() == typeof(NumericUpDown))
									{
										if((pi1.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											((NumericUpDown)c).Value = pi1.read();
										return;
									}
									else
									{
										foreach (Control c2 in c.Controls)
										{
											if (c2.GetType() == typeof(NumericUpDown))
											{
												if((pi1.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
													((NumericUpDown)c2).Value = pi1.read();
												break;
											}
										}
									}
								}
								break;
							case ellevo.impact.acquire.TComponentType.ctPropInt64:
								PropertyI64 pi2 = (PropertyI64)m_component;
								foreach (Control c in Controls)
								{
									if (c.GetType() == typeof(NumericUpDown))
									{
										if((pi2.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											((NumericUpDown)c).Value = pi2.read();
										return;
									}
									else
									{
										foreach (Control c2 in c.Controls)
										{
											if (c2.GetType() == typeof(NumericUpDown))
											{
												if((pi2.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
													((NumericUpDown)c2).Value = pi2.read();
												break;
											}
										}
									}
								}
								break;
							case ellevo.impact.acquire.TComponentType.ctPropFloat:
								PropertyF pf = (PropertyF)m_component;
								foreach (Control c in Controls)
								{
									if (c.GetType() == typeof(NumericUpDown))
									{
										if((pf.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
											((NumericUpDown)c).Value = Convert.ToDecimal(pf.read());
										return;
									}
									else
									{
										foreach (Control c2 in c.Controls)
										{
											if (c2.GetType() == typeof(NumericUpDown))
											{
												if((pf.flags & TComponentFlag.cfReadAccess) == TComponentFlag.cfReadAccess)
													((NumericUpDown)c2).Value = Convert.ToDecimal(pf.read());
												break;
											}
										}
									}
								}
								break;
							default:
								throw new NotSupportedException(m_component.type.ToString());
						}
					}
				}
			}
		}

		public class PGCat01Panel : Panel
		{
			Panel SpacerPanel;
			public Panel BorderPanel;
			public Panel panSub;
			public Label CatLabel;
			public Panel ColButton;
			public Panel panAdd;
			public Panel PanTrans;

			public bool CollapseVisible
			{
				get
				{
					return BorderPanel.Visible;
				}
				set
				{
					BorderPanel.Visible = value;
					PanTrans.Visible = value;
				}

			}

			public PGCat01Panel(string text)
			{
				AutoSize = false;
				BackColor = Color.Transparent;
				Padding = new Padding(0);
				Margin = new Padding(0);
				DoubleClick += ColButton_Click;
				Resize += PGCat01Panel_Resize;

				SpacerPanel = new Panel();
				SpacerPanel.Size = new Size(20, 20);
				SpacerPanel.BackColor = _BackBorderColor;
				Controls.Add(SpacerPanel);

				panAdd = new Panel();
				panAdd.BackColor = Color.Black;
				panAdd.Location = new Point(4, 2);
				panAdd.Name = "panAdd";
				panAdd.Size = new Size(1, 5);
				panAdd.Click += ColButton_Click;

				panSub = new Panel();
				panSub.BackColor = Color.Black;
				panSub.Location = new Point(2, 4);
				panSub.Name = "panSub";
				panSub.Size = new Size(5, 1);
				panSub.Click += ColButton_Click;

				BorderPanel = new Panel();
				BorderPanel.BorderStyle = BorderStyle.FixedSingle;
				BorderPanel.Controls.Add(panSub);
				BorderPanel.Controls.Add(panAdd);
				BorderPanel.Location = new Point(4, 4);
				BorderPanel.Name = "BorderPanel";
				BorderPanel.Size = new Size(11, 11);
				BorderPanel.BackColor = Color.White;
				BorderPanel.Visible = false;
				BorderPanel.Click += ColButton_Click;

				SpacerPanel.Controls.Add(BorderPanel);

				PanTrans = new Panel();
				PanTrans.Location = new Point(0, 0);
				PanTrans.Size = new Size(11, 11);
				PanTrans.BackColor = Color.Transparent;
				PanTrans.Visible = false;
				BorderPanel.Controls.Add(PanTrans);

				ColButton = new Panel();
				ColButton.Dock = DockStyle.Fill;
				ColButton.BackColor = Color.Transparent;
				ColButton.BringToFront();
				ColButton.Click += ColButton_Click;

				BorderPanel.Controls.Add(ColButton);

				CatLabel = new Label();
				CatLabel.Text = text;
				CatLabel.Location = new Point(SpacerPanel.Size.Width, 2);
				CatLabel.AutoSize = true;
				CatLabel.DoubleClick += ColButton_Click;
				
				Controls.Add(CatLabel);
			}
			private void ColButton_Click(object sender, EventArgs e)
			{
				if (panAdd.Visible)
				{
					panAdd.Visible = false;
				}
				else
				{
					panAdd.Visible = true;
				}
				Width = Parent.Width;
			}
			private void PGCat01Panel_Resize(object sender, EventArgs e)
			{
				this.Update();
			}
		}
	}
}
