/*
 * A panel that shows a test menu of seventeen items under one root and writes the Id of any
 * clicked item into a text box. The inherited main menu holds a single Exit item, which disposes
 * the panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using Nice.Windows.Controls;

namespace Nice.BluePC
{
	public class TestPanel : BasePanel
	{
    private System.ComponentModel.IContainer components;

    public Nice.Windows.Controls.NiceButtonMenuControl niceMenuControl1;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.TextBox textBox1;

		public TestPanel()
    {
      InitializeComponent();
    }

private bool MainMenuControl_ClickItem(NiceMenuItem item)
    {
      switch(item.Id)
      {
        case "Exit": 
          // Disposing the panel removes it from its parent, which uncovers whatever lies beneath
          // it.
          this.Dispose();
          break;
      }

      return true;
    }

    private bool niceMenuControl1_ClickItem(NiceMenuItem item)
    {
      // Items with an empty Id leave the text box empty.
      textBox1.Text=item.Id;
      return true;
    }   

				
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Code généré par le Concepteur de composants

    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem4 = new Nice.Windows.Controls.NiceMenuItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPanel));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			Nice.Windows.Controls.NiceMenuItem niceMenuItem2 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem19 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem3 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem5 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem6 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem7 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem8 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem9 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem10 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem11 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem12 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem13 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem14 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem15 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem16 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem17 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem18 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem20 = new Nice.Windows.Controls.NiceMenuItem();
			this.niceMenuControl1 = new Nice.Windows.Controls.NiceButtonMenuControl();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.MenuPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// MenuPanel
			// 
			this.MenuPanel.Size = new System.Drawing.Size(220, 452);
			// 
			// MainMenuControl
			// 
			niceMenuItem1.Data = null;
			niceMenuItem1.Description = "Exit";
			niceMenuItem1.Id = "Exit";
			niceMenuItem1.ImageIndex = -1;
			niceMenuItem1.ImageList = null;
			niceMenuItem1.ImageSelectedIndex = 0;
			niceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem4.Data = null;
			niceMenuItem4.Description = "Menu";
			niceMenuItem4.Id = "";
			niceMenuItem4.ImageIndex = -1;
			niceMenuItem4.ImageList = null;
			niceMenuItem4.ImageSelectedIndex = 0;
			niceMenuItem4.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                                                                             niceMenuItem1};
			niceMenuItem4.Parent = null;
			niceMenuItem1.Parent = niceMenuItem4;
			this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                                                                                    niceMenuItem1};
			this.MainMenuControl.Size = new System.Drawing.Size(220, 452);
			this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
			// 
			// MainPanel
			// 
			this.MainPanel.BackColor = System.Drawing.Color.White;
			this.MainPanel.Controls.Add(this.niceMenuControl1);
			this.MainPanel.Controls.Add(this.textBox1);
			this.MainPanel.Size = new System.Drawing.Size(420, 452);
			this.MainPanel.Controls.SetChildIndex(this.textBox1, 0);
			this.MainPanel.Controls.SetChildIndex(this.niceMenuControl1, 0);
			this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
			this.inputKeyboard.Location = new System.Drawing.Point(3, 456);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "instalaltion.gif");
			this.imageList1.Images.SetKeyName(1, "refresh.gif");
			this.imageList1.Images.SetKeyName(2, "Search.gif");
			// 
			// niceMenuControl1
			// 
			this.niceMenuControl1.BackColor = System.Drawing.Color.Black;
			this.niceMenuControl1.BorderColor = System.Drawing.Color.Gray;
			this.niceMenuControl1.ChangeColorOnFocus = false;
			this.niceMenuControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.niceMenuControl1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(187)), ((System.Byte)(255)));
			this.niceMenuControl1.HandleFocus = false;
			this.niceMenuControl1.HeaderBackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(187)), ((System.Byte)(255)));
			this.niceMenuControl1.HeaderHeight = 32;
			this.niceMenuControl1.ItemHeight = 64;
			niceMenuItem2.Data = null;
			niceMenuItem2.Description = "a";
			niceMenuItem2.Id = "menu1a";
			niceMenuItem2.ImageIndex = -1;
			niceMenuItem2.ImageList = null;
			niceMenuItem2.ImageSelectedIndex = 0;
			niceMenuItem2.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem19.Data = null;
			niceMenuItem19.Description = "Menu";
			niceMenuItem19.Id = "";
			niceMenuItem19.ImageIndex = -1;
			niceMenuItem19.ImageList = null;
			niceMenuItem19.ImageSelectedIndex = 0;
			niceMenuItem3.Data = null;
			niceMenuItem3.Description = "b";
			niceMenuItem3.Id = "Menu1b";
			niceMenuItem3.ImageIndex = -1;
			niceMenuItem3.ImageList = null;
			niceMenuItem3.ImageSelectedIndex = 0;
			niceMenuItem3.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem3.Parent = niceMenuItem19;
			niceMenuItem5.Data = null;
			niceMenuItem5.Description = "c";
			niceMenuItem5.Id = "Menu1c";
			niceMenuItem5.ImageIndex = -1;
			niceMenuItem5.ImageList = null;
			niceMenuItem5.ImageSelectedIndex = 0;
			niceMenuItem5.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem5.Parent = niceMenuItem19;
			niceMenuItem6.Data = null;
			niceMenuItem6.Description = "";
			niceMenuItem6.Id = "";
			niceMenuItem6.ImageIndex = -1;
			niceMenuItem6.ImageList = null;
			niceMenuItem6.ImageSelectedIndex = 0;
			niceMenuItem6.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem6.Parent = niceMenuItem19;
			niceMenuItem7.Data = null;
			niceMenuItem7.Description = "";
			niceMenuItem7.Id = "";
			niceMenuItem7.ImageIndex = -1;
			niceMenuItem7.ImageList = null;
			niceMenuItem7.ImageSelectedIndex = 0;
			niceMenuItem7.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem7.Parent = niceMenuItem19;
			niceMenuItem8.Data = null;
			niceMenuItem8.Description = "a2";
			niceMenuItem8.Id = "Menu2a";
			niceMenuItem8.ImageIndex = -1;
			niceMenuItem8.ImageList = null;
			niceMenuItem8.ImageSelectedIndex = 0;
			niceMenuItem8.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem8.Parent = niceMenuItem19;
			niceMenuItem9.Data = null;
			niceMenuItem9.Description = "2b";
			niceMenuItem9.Id = "Menu2b";
			niceMenuItem9.ImageIndex = -1;
			niceMenuItem9.ImageList = null;
			niceMenuItem9.ImageSelectedIndex = 0;
			niceMenuItem9.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem9.Parent = niceMenuItem19;
			niceMenuItem10.Data = null;
			niceMenuItem10.Description = "2c";
			niceMenuItem10.Id = "2c";
			niceMenuItem10.ImageIndex = -1;
			niceMenuItem10.ImageList = null;
			niceMenuItem10.ImageSelectedIndex = 0;
			niceMenuItem10.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem10.Parent = niceMenuItem19;
			niceMenuItem11.Data = null;
			niceMenuItem11.Description = "2d";
			niceMenuItem11.Id = "2d";
			niceMenuItem11.ImageIndex = -1;
			niceMenuItem11.ImageList = null;
			niceMenuItem11.ImageSelectedIndex = 0;
			niceMenuItem11.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem11.Parent = niceMenuItem19;
			niceMenuItem12.Data = null;
			niceMenuItem12.Description = "2e";
			niceMenuItem12.Id = "2e";
			niceMenuItem12.ImageIndex = -1;
			niceMenuItem12.ImageList = null;
			niceMenuItem12.ImageSelectedIndex = 0;
			niceMenuItem12.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem12.Parent = niceMenuItem19;
			niceMenuItem13.Data = null;
			niceMenuItem13.Description = "2f";
			niceMenuItem13.Id = "2f";
			niceMenuItem13.ImageIndex = -1;
			niceMenuItem13.ImageList = null;
			niceMenuItem13.ImageSelectedIndex = 0;
			niceMenuItem13.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem13.Parent = niceMenuItem19;
			niceMenuItem14.Data = null;
			niceMenuItem14.Description = "2g";
			niceMenuItem14.Id = "2g";
			niceMenuItem14.ImageIndex = -1;
			niceMenuItem14.ImageList = null;
			niceMenuItem14.ImageSelectedIndex = 0;
			niceMenuItem14.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem14.Parent = niceMenuItem19;
			niceMenuItem15.Data = null;
			niceMenuItem15.Description = "";
			niceMenuItem15.Id = "";
			niceMenuItem15.ImageIndex = -1;
			niceMenuItem15.ImageList = null;
			niceMenuItem15.ImageSelectedIndex = 0;
			niceMenuItem15.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem15.Parent = niceMenuItem19;
			niceMenuItem16.Data = null;
			niceMenuItem16.Description = "";
			niceMenuItem16.Id = "";
			niceMenuItem16.ImageIndex = -1;
			niceMenuItem16.ImageList = null;
			niceMenuItem16.ImageSelectedIndex = 0;
			niceMenuItem16.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem16.Parent = niceMenuItem19;
			niceMenuItem17.Data = null;
			niceMenuItem17.Description = "";
			niceMenuItem17.Id = "";
			niceMenuItem17.ImageIndex = -1;
			niceMenuItem17.ImageList = null;
			niceMenuItem17.ImageSelectedIndex = 0;
			niceMenuItem17.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem17.Parent = niceMenuItem19;
			niceMenuItem18.Data = null;
			niceMenuItem18.Description = "3a";
			niceMenuItem18.Id = "3a";
			niceMenuItem18.ImageIndex = -1;
			niceMenuItem18.ImageList = null;
			niceMenuItem18.ImageSelectedIndex = 0;
			niceMenuItem18.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem18.Parent = niceMenuItem19;
			niceMenuItem20.Data = null;
			niceMenuItem20.Description = "3b";
			niceMenuItem20.Id = "3b";
			niceMenuItem20.ImageIndex = -1;
			niceMenuItem20.ImageList = null;
			niceMenuItem20.ImageSelectedIndex = 0;
			niceMenuItem20.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem20.Parent = niceMenuItem19;
			niceMenuItem19.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                                                                            niceMenuItem2,
                                                                            niceMenuItem3,
                                                                            niceMenuItem5,
                                                                            niceMenuItem6,
                                                                            niceMenuItem7,
                                                                            niceMenuItem8,
                                                                            niceMenuItem9,
                                                                            niceMenuItem10,
                                                                            niceMenuItem11,
                                                                            niceMenuItem12,
                                                                            niceMenuItem13,
                                                                            niceMenuItem14,
                                                                            niceMenuItem15,
                                                                            niceMenuItem16,
                                                                            niceMenuItem17,
                                                                            niceMenuItem18,
                                                                            niceMenuItem20};
			niceMenuItem19.Parent = null;
			niceMenuItem2.Parent = niceMenuItem19;
			this.niceMenuControl1.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                                                                                    niceMenuItem2,
                                                                                    niceMenuItem3,
                                                                                    niceMenuItem5,
                                                                                    niceMenuItem6,
                                                                                    niceMenuItem7,
                                                                                    niceMenuItem8,
                                                                                    niceMenuItem9,
                                                                                    niceMenuItem10,
                                                                                    niceMenuItem11,
                                                                                    niceMenuItem12,
                                                                                    niceMenuItem13,
                                                                                    niceMenuItem14,
                                                                                    niceMenuItem15,
                                                                                    niceMenuItem16,
                                                                                    niceMenuItem17,
                                                                                    niceMenuItem18,
                                                                                    niceMenuItem20};
			this.niceMenuControl1.ItemWidth = 110;
			this.niceMenuControl1.Location = new System.Drawing.Point(3, 3);
			this.niceMenuControl1.Name = "niceMenuControl1";
			this.niceMenuControl1.NavigateAfterClick = false;
			this.niceMenuControl1.Root = niceMenuItem19;
			this.niceMenuControl1.SelectedIndex = 5;
			this.niceMenuControl1.SelectedItemBorderColor = System.Drawing.Color.CornflowerBlue;
			this.niceMenuControl1.SelectedItemColor = System.Drawing.Color.Empty;
			this.niceMenuControl1.SelectedItemTextColor = System.Drawing.Color.White;
			this.niceMenuControl1.ShowHeader = true;
			this.niceMenuControl1.Size = new System.Drawing.Size(414, 194);
			this.niceMenuControl1.TabIndex = 3;
			this.niceMenuControl1.TabStop = false;
			this.niceMenuControl1.Text = "Menu";
			this.niceMenuControl1.TextAlignment = System.Drawing.StringAlignment.Center;
			this.niceMenuControl1.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.niceMenuControl1_ClickItem);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(3, 203);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(414, 20);
			this.textBox1.TabIndex = 4;
			// 
			// TestPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "TestPanel";
			this.Size = new System.Drawing.Size(640, 480);
			this.MenuPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.ResumeLayout(false);

		}
    #endregion

	}
}
