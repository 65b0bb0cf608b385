/*
 * Runs a Windows Forms front end for an Attaxx-style board game, where Red stands for the board's
 * White side and Blue for its Black side. The constructor subscribes to the Board's ChangeBlock
 * event, then builds a grid of 64 picture boxes whose Name holds each square's board position
 * number. A click on a square passes through pic_click into Board calls. The board raises
 * ChangeBlock for each changed square, and b_ChangeBlock redraws or animates that square. When a
 * PC level is chosen, PCMove asks the AI for a reply after each human move. The context menu
 * resets the board to one of several layouts and then repaints the whole grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinAttaxx
{
  public class Form1 : System.Windows.Forms.Form
	{	
	  /// <summary>
	  /// Hidden template boxes, loaded from resources with Visible false, that only serve as the
	  /// image source for each square state.
	  /// </summary>
	  private System.Windows.Forms.PictureBox picBlue;
	  private System.Windows.Forms.PictureBox picRed;
	  private System.Windows.Forms.PictureBox picEmpty;
	  private System.Windows.Forms.PictureBox picBlock;
	  private System.Windows.Forms.PictureBox picMarkMove;
	  private System.Windows.Forms.PictureBox picMarkJump;
	  private System.Windows.Forms.PictureBox picBlueSelected;
	  private System.Windows.Forms.PictureBox picRedSelected;
	  private System.Windows.Forms.Button button1;
	  private System.Windows.Forms.Button btnRedraw;
	  private System.Windows.Forms.ComboBox cmbLevel;
	  private System.Windows.Forms.Label label2;
	  private System.Windows.Forms.PictureBox picBlack;
	  private System.Windows.Forms.PictureBox picWhite;
	  private System.Windows.Forms.PictureBox picEmptyYellow;
	  private System.Windows.Forms.PictureBox picBlackSelected;
	  private System.Windows.Forms.PictureBox picWhiteSelected;
	  private System.Windows.Forms.PictureBox picPlayerToMove;
	  private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Panel Panel1;
	  /// <summary>
	  /// The single game board that every handler reads and changes. Its ChangeBlock events drive
	  /// the per-square redraws.
	  /// </summary>
	  private Board b = new Board();
      /// <summary>
      /// Square views indexed 0 to 63 in row-major order, filled by InitBoardImages. Each box's
      /// Name is its board position number as text.
      /// </summary>
      internal PictureBox[] picBoxList = new PictureBox[65];
	  private System.Windows.Forms.Button btnAIMove;
	  private System.Windows.Forms.Label label1;
	  private System.Windows.Forms.ContextMenu contextMenu1;
	  private System.Windows.Forms.MenuItem menuItem4;
	  private System.Windows.Forms.MenuItem menuItem5;
	  private System.Windows.Forms.MenuItem menuItem10;
	  private System.Windows.Forms.MenuItem menuItem1;
	  private System.Windows.Forms.MenuItem menuItem2;
	  private System.Windows.Forms.MenuItem menuItem3;
	  private System.Windows.Forms.MenuItem mnuAbout;
	  private System.Windows.Forms.Button btnTakeBack;
	  private System.Windows.Forms.MenuItem menuItem6;
	  private System.Windows.Forms.MenuItem menuItem7;
	  private System.Windows.Forms.MenuItem menuItem8;
	  private System.Windows.Forms.MenuItem menuItem9;


	  private System.ComponentModel.Container components = null;
      /// <summary>
      /// True while the left button is held on the panel. Panel1_MouseMove then drags the
      /// borderless window.
      /// </summary>
      private Boolean mouseDown = false;
	
	  public Form1()
	  {
		  // InitializeComponent must run first, because InitBoardImages reads images from the
		  // template boxes and adds the grid to Panel1.
		  InitializeComponent();
		  b.ChangeBlock += new Board.ChangeBlockEventHandler(b_ChangeBlock);
		  InitBoardImages();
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.picBlue = new System.Windows.Forms.PictureBox();
			this.picRed = new System.Windows.Forms.PictureBox();
			this.picEmpty = new System.Windows.Forms.PictureBox();
			this.picBlock = new System.Windows.Forms.PictureBox();
			this.picMarkMove = new System.Windows.Forms.PictureBox();
			this.picMarkJump = new System.Windows.Forms.PictureBox();
			this.picBlueSelected = new System.Windows.Forms.PictureBox();
			this.picRedSelected = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.btnRedraw = new System.Windows.Forms.Button();
			this.cmbLevel = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.picBlack = new System.Windows.Forms.PictureBox();
			this.picWhite = new System.Windows.Forms.PictureBox();
			this.picEmptyYellow = new System.Windows.Forms.PictureBox();
			this.picBlackSelected = new System.Windows.Forms.PictureBox();
			this.picWhiteSelected = new System.Windows.Forms.PictureBox();
			this.picPlayerToMove = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.btnTakeBack = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnAIMove = new System.Windows.Forms.Button();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.Panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// picBlue
			// 
			this.picBlue.Image = ((System.Drawing.Image)(resources.GetObject("picBlue.Image")));
			this.picBlue.Location = new System.Drawing.Point(168, 280);
			this.picBlue.Name = "picBlue";
			this.picBlue.Size = new System.Drawing.Size(16, 16);
			this.picBlue.TabIndex = 2;
			this.picBlue.TabStop = false;
			this.picBlue.Visible = false;
			// 
			// picRed
			// 
			this.picRed.Image = ((System.Drawing.Image)(resources.GetObject("picRed.Image")));
			this.picRed.Location = new System.Drawing.Point(192, 280);
			this.picRed.Name = "picRed";
			this.picRed.Size = new System.Drawing.Size(16, 16);
			this.picRed.TabIndex = 3;
			this.picRed.TabStop = false;
			this.picRed.Visible = false;
			// 
			// picEmpty
			// 
			this.picEmpty.Image = ((System.Drawing.Image)(resources.GetObject("picEmpty.Image")));
			this.picEmpty.Location = new System.Drawing.Point(216, 280);
			this.picEmpty.Name = "picEmpty";
			this.picEmpty.Size = new System.Drawing.Size(16, 16);
			this.picEmpty.TabIndex = 4;
			this.picEmpty.TabStop = false;
			this.picEmpty.Visible = false;
			// 
			// picBlock
			// 
			this.picBlock.Image = ((System.Drawing.Image)(resources.GetObject("picBlock.Image")));
			this.picBlock.Location = new System.Drawing.Point(240, 280);
			this.picBlock.Name = "picBlock";
			this.picBlock.Size = new System.Drawing.Size(16, 16);
			this.picBlock.TabIndex = 5;
			this.picBlock.TabStop = false;
			this.picBlock.Visible = false;
			// 
			// picMarkMove
			// 
			this.picMarkMove.Image = ((System.Drawing.Image)(resources.GetObject("picMarkMove.Image")));
			this.picMarkMove.Location = new System.Drawing.Point(264, 280);
			this.picMarkMove.Name = "picMarkMove";
			this.picMarkMove.Size = new System.Drawing.Size(16, 16);
			this.picMarkMove.TabIndex = 7;
			this.picMarkMove.TabStop = false;
			this.picMarkMove.Visible = false;
			// 
			// picMarkJump
			// 
			this.picMarkJump.Image = ((System.Drawing.Image)(resources.GetObject("picMarkJump.Image")));
			this.picMarkJump.Location = new System.Drawing.Point(288, 280);
			this.picMarkJump.Name = "picMarkJump";
			this.picMarkJump.Size = new System.Drawing.Size(16, 16);
			this.picMarkJump.TabIndex = 8;
			this.picMarkJump.TabStop = false;
			this.picMarkJump.Visible = false;
			// 
			// picBlueSelected
			// 
			this.picBlueSelected.Image = ((System.Drawing.Image)(resources.GetObject("picBlueSelected.Image")));
			this.picBlueSelected.Location = new System.Drawing.Point(312, 280);
			this.picBlueSelected.Name = "picBlueSelected";
			this.picBlueSelected.Size = new System.Drawing.Size(16, 16);
			this.picBlueSelected.TabIndex = 9;
			this.picBlueSelected.TabStop = false;
			this.picBlueSelected.Visible = false;
			// 
			// picRedSelected
			// 
			this.picRedSelected.Image = ((System.Drawing.Image)(resources.GetObject("picRedSelected.Image")));
			this.picRedSelected.Location = new System.Drawing.Point(336, 280);
			this.picRedSelected.Name = "picRedSelected";
			this.picRedSelected.Size = new System.Drawing.Size(16, 16);
			this.picRedSelected.TabIndex = 10;
			this.picRedSelected.TabStop = false;
			this.picRedSelected.Visible = false;
			// 
			// button1
			// 
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(232, 208);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(160, 24);
			this.button1.TabIndex = 12;
			this.button1.Text = "GenerateLegalMoves";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnRedraw
			// 
			this.btnRedraw.Enabled = false;
			this.btnRedraw.Location = new System.Drawing.Point(448, 8);
			this.btnRedraw.Name = "btnRedraw";
			this.btnRedraw.Size = new System.Drawing.Size(104, 23);
			this.btnRedraw.TabIndex = 14;
			this.btnRedraw.Text = "RedrawBoard";
			this.btnRedraw.Visible = false;
			this.btnRedraw.Click += new System.EventHandler(this.btnRedraw_Click);
			// 
			// cmbLevel
			// 
			this.cmbLevel.BackColor = System.Drawing.Color.Maroon;
			this.cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbLevel.ForeColor = System.Drawing.Color.Silver;
			this.cmbLevel.Items.AddRange(new object[] {
														  "OFF",
														  "0",
														  "1",
														  "2",
														  "3",
														  "4",
														  "5"});
			this.cmbLevel.Location = new System.Drawing.Point(281, 19);
			this.cmbLevel.Name = "cmbLevel";
			this.cmbLevel.Size = new System.Drawing.Size(55, 23);
			this.cmbLevel.TabIndex = 16;
			this.cmbLevel.SelectedIndexChanged += new System.EventHandler(this.cmbLevel_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Silver;
			this.label2.Location = new System.Drawing.Point(209, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 17;
			this.label2.Text = "PC Level:";
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// picBlack
			// 
			this.picBlack.Image = ((System.Drawing.Image)(resources.GetObject("picBlack.Image")));
			this.picBlack.Location = new System.Drawing.Point(168, 304);
			this.picBlack.Name = "picBlack";
			this.picBlack.Size = new System.Drawing.Size(16, 16);
			this.picBlack.TabIndex = 19;
			this.picBlack.TabStop = false;
			this.picBlack.Visible = false;
			// 
			// picWhite
			// 
			this.picWhite.Image = ((System.Drawing.Image)(resources.GetObject("picWhite.Image")));
			this.picWhite.Location = new System.Drawing.Point(192, 304);
			this.picWhite.Name = "picWhite";
			this.picWhite.Size = new System.Drawing.Size(16, 16);
			this.picWhite.TabIndex = 20;
			this.picWhite.TabStop = false;
			this.picWhite.Visible = false;
			// 
			// picEmptyYellow
			// 
			this.picEmptyYellow.Image = ((System.Drawing.Image)(resources.GetObject("picEmptyYellow.Image")));
			this.picEmptyYellow.Location = new System.Drawing.Point(216, 304);
			this.picEmptyYellow.Name = "picEmptyYellow";
			this.picEmptyYellow.Size = new System.Drawing.Size(16, 16);
			this.picEmptyYellow.TabIndex = 21;
			this.picEmptyYellow.TabStop = false;
			this.picEmptyYellow.Visible = false;
			// 
			// picBlackSelected
			// 
			this.picBlackSelected.Image = ((System.Drawing.Image)(resources.GetObject("picBlackSelected.Image")));
			this.picBlackSelected.Location = new System.Drawing.Point(312, 304);
			this.picBlackSelected.Name = "picBlackSelected";
			this.picBlackSelected.Size = new System.Drawing.Size(16, 16);
			this.picBlackSelected.TabIndex = 22;
			this.picBlackSelected.TabStop = false;
			this.picBlackSelected.Visible = false;
			// 
			// picWhiteSelected
			// 
			this.picWhiteSelected.Image = ((System.Drawing.Image)(resources.GetObject("picWhiteSelected.Image")));
			this.picWhiteSelected.Location = new System.Drawing.Point(336, 304);
			this.picWhiteSelected.Name = "picWhiteSelected";
			this.picWhiteSelected.Size = new System.Drawing.Size(16, 16);
			this.picWhiteSelected.TabIndex = 23;
			this.picWhiteSelected.TabStop = false;
			this.picWhiteSelected.Visible = false;
			// 
			// picPlayerToMove
			// 
			this.picPlayerToMove.Image = ((System.Drawing.Image)(resources.GetObject("picPlayerToMove.Image")));
			this.picPlayerToMove.Location = new System.Drawing.Point(136, 32);
			this.picPlayerToMove.Name = "picPlayerToMove";
			this.picPlayerToMove.Size = new System.Drawing.Size(50, 50);
			this.picPlayerToMove.TabIndex = 24;
			this.picPlayerToMove.TabStop = false;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.Silver;
			this.label4.Location = new System.Drawing.Point(96, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 25;
			this.label4.Text = "Turn:";
			// 
			// Panel1
			// 
			this.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel1.BackgroundImage")));
			this.Panel1.ContextMenu = this.contextMenu1;
			this.Panel1.Controls.Add(this.btnTakeBack);
			this.Panel1.Controls.Add(this.label1);
			this.Panel1.Controls.Add(this.btnAIMove);
			this.Panel1.Controls.Add(this.cmbLevel);
			this.Panel1.Controls.Add(this.label2);
			this.Panel1.Controls.Add(this.picPlayerToMove);
			this.Panel1.Controls.Add(this.label4);
			this.Panel1.Controls.Add(this.picBlack);
			this.Panel1.Controls.Add(this.picEmpty);
			this.Panel1.Controls.Add(this.picWhite);
			this.Panel1.Controls.Add(this.picBlock);
			this.Panel1.Controls.Add(this.picMarkMove);
			this.Panel1.Controls.Add(this.picMarkJump);
			this.Panel1.Controls.Add(this.picBlueSelected);
			this.Panel1.Controls.Add(this.picWhiteSelected);
			this.Panel1.Controls.Add(this.picRedSelected);
			this.Panel1.Controls.Add(this.picBlue);
			this.Panel1.Controls.Add(this.picEmptyYellow);
			this.Panel1.Controls.Add(this.picRed);
			this.Panel1.Controls.Add(this.picBlackSelected);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(560, 560);
			this.Panel1.TabIndex = 26;
			this.Panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseUp);
			this.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
			this.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseMove);
			this.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseDown);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem4,
																						 this.menuItem10,
																						 this.mnuAbout});
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 0;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem5,
																					  this.menuItem1,
																					  this.menuItem2,
																					  this.menuItem3,
																					  this.menuItem6,
																					  this.menuItem7,
																					  this.menuItem8,
																					  this.menuItem9});
			this.menuItem4.Text = "NEW Game";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Text = "8x8 Block in center (default)";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click_1);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "8x8 Full play";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "4x4 small board";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click_1);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 3;
			this.menuItem3.Text = "3x8 long board";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click_1);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 1;
			this.menuItem10.Text = "Quit Application";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 2;
			this.mnuAbout.Text = "About WinAttaxx";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// btnTakeBack
			// 
			this.btnTakeBack.BackColor = System.Drawing.Color.Brown;
			this.btnTakeBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTakeBack.ForeColor = System.Drawing.Color.Silver;
			this.btnTakeBack.Location = new System.Drawing.Point(352, 48);
			this.btnTakeBack.Name = "btnTakeBack";
			this.btnTakeBack.Size = new System.Drawing.Size(72, 23);
			this.btnTakeBack.TabIndex = 26;
			this.btnTakeBack.Text = "Undo move";
			this.btnTakeBack.Click += new System.EventHandler(this.btnTakeBack_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Silver;
			this.label1.Location = new System.Drawing.Point(200, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 15;
			this.label1.Text = "Score..";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAIMove
			// 
			this.btnAIMove.BackColor = System.Drawing.Color.Brown;
			this.btnAIMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAIMove.ForeColor = System.Drawing.Color.Silver;
			this.btnAIMove.Location = new System.Drawing.Point(216, 48);
			this.btnAIMove.Name = "btnAIMove";
			this.btnAIMove.Size = new System.Drawing.Size(104, 23);
			this.btnAIMove.TabIndex = 14;
			this.btnAIMove.Text = "PC MOVE NOW";
			this.btnAIMove.Click += new System.EventHandler(this.btnAIMove_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "7x7 board";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click_1);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 5;
			this.menuItem7.Text = "6x6 board";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click_1);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 6;
			this.menuItem8.Text = "5x5 board";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click_1);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 7;
			this.menuItem9.Text = "8x8 with RANDOM blocks";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click_1);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(560, 560);
			this.Controls.Add(this.btnRedraw);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.Panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WinAttaxx";
			this.TransparencyKey = System.Drawing.Color.White;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		/// <summary>
		/// Draws fixed greeting text at (40,40) with whatever Graphics the paint event supplies.
		/// </summary>
		private void f1_paint(object sender, 
		System.Windows.Forms.PaintEventArgs e)
		{
            System.Drawing.Graphics g;
            g=  e.Graphics; 
            g.DrawString("Welcome C#", 
                new System.Drawing.Font("Verdana",20), 
                new System.Drawing.SolidBrush( System.Drawing.Color.Tomato),40,40);  
		}

		/// <summary>
		/// Draws the image straight onto the box so it shows at once, even inside long handlers,
		/// and then assigns Image so later repaints keep it.
		/// </summary>
		private void PutImageOnPictureBox(int posidx,System.Drawing.Image imgtodraw)
		{
			System.Drawing.Graphics g;
			g = picBoxList[posidx].CreateGraphics();
			System.Drawing.Imaging.ImageAttributes iaPicture = new System.Drawing.Imaging.ImageAttributes();
			g.DrawImage(imgtodraw, 
				new System.Drawing.Rectangle(0,0, imgtodraw.Width, imgtodraw.Height),
				0,0, imgtodraw.Width, imgtodraw.Height, System.Drawing.GraphicsUnit.Pixel, iaPicture);

			g.Flush();
			iaPicture.Dispose();
			g.Dispose();
			picBoxList[posidx].Image = imgtodraw;
		}

		/// <summary>
		/// Plays a short wipe on one square: toImage widens from the left while fromImage slides
		/// right, over about ten 20 ms frames. Afterwards the box's Image is set to toImage.
		/// </summary>
		private void Animate(int posidx, System.Drawing.Image fromImage, 
							 System.Drawing.Image toImage, System.Drawing.Image viaImage)
		{
			// Clears the stored image and repaints so the frames are drawn over a blank box rather
			// than the old picture.
			picBoxList[posidx].Image = null;
			picBoxList[posidx].Refresh();
			System.Drawing.Graphics g;
			g = picBoxList[posidx].CreateGraphics();
			System.Drawing.Imaging.ColorMatrix cmFromPicture = new System.Drawing.Imaging.ColorMatrix();
			System.Drawing.Imaging.ColorMatrix cmToPicture = new System.Drawing.Imaging.ColorMatrix();
			// Identity colour matrices with alpha 1, so both images are drawn fully opaque.
			cmFromPicture.Matrix00 = cmFromPicture.Matrix11 = cmFromPicture.Matrix22 = cmFromPicture.Matrix44 = 1;
			cmToPicture.Matrix00 = cmToPicture.Matrix11 = cmToPicture.Matrix22 = cmToPicture.Matrix44 = 1;

			System.Drawing.Imaging.ImageAttributes iaFromPicture = new System.Drawing.Imaging.ImageAttributes();
			System.Drawing.Imaging.ImageAttributes iaToPicture = new System.Drawing.Imaging.ImageAttributes();
				
			// i runs from 0 toward 1 in 0.1 steps and sets how far each image has advanced. For
			// example, at i = 0.5 on a 50-pixel image, fromImage starts at x = 25 and toImage
			// fills 25 pixels.
			for(float i = 0; i < 1.0; i += 0.1F)
			{
				cmFromPicture.Matrix33 = 1;
				cmToPicture.Matrix33 = 1;
				iaFromPicture.SetColorMatrix(cmFromPicture);
				iaToPicture.SetColorMatrix(cmToPicture);
				g.DrawImage(fromImage, 
					new System.Drawing.Rectangle((int)(fromImage.Width* i),0,fromImage.Width, fromImage.Height),
					0,0, fromImage.Width, fromImage.Height, 
					System.Drawing.GraphicsUnit.Pixel, iaFromPicture);

				g.DrawImage(toImage, 
					new System.Drawing.Rectangle(0,0,(int)(toImage.Width* i),toImage.Height),
					0,0, toImage.Width, toImage.Height, 
					System.Drawing.GraphicsUnit.Pixel, iaToPicture);

				// The pause makes each frame visible. The whole wipe blocks the UI thread for
				// roughly 200 ms.
				System.Threading.Thread.Sleep(20);
				g.Flush();
			}
			iaFromPicture.Dispose();
			iaToPicture.Dispose();
			g.Dispose();

			// Drawing done through CreateGraphics is lost on the next repaint. Setting Image makes
			// the final picture persist.
			picBoxList[posidx].Image = toImage;
			picBoxList[posidx].Refresh();
		}

		/// <summary>
		/// Maps a square's new BoardState to its picture. Stone changes compare against the
		/// previous state to choose between a plain redraw, a deselect and an animated capture.
		/// </summary>
		private void b_ChangeBlock(object sender,ChangeBlockEventArgs e)
		{
			switch(e.BoardstateAfterMove)
			{
				// A Blank target leaves the square as drawn.
				case BoardState.Blank:
					break;
				case BoardState.EmptyMarkAsJump:
					PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picMarkJump.Image);
					break;
				case BoardState.EmptyMarkAsMoveSpace:
					PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picMarkMove.Image);
					break;
				case BoardState.Empty:
				// A hover square is drawn as plain empty here, while RedrawBoard draws it with the
				// jump mark.
				case BoardState.EmptyHoverMoveTo:
					PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picEmpty.Image);
					break;
				case BoardState.Block:
					PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picBlock.Image);
					break;
				case BoardState.White:
					// Leaving the selected state only removes the highlight, so no animation is
					// played.
					if(e.BoardstateBeforeMove == BoardState.WhiteSelectedToMove)
					{
						PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picRed.Image);
					}
					else
					{
						// White to White is no visible change, so nothing is drawn.
						if(e.BoardstateBeforeMove != BoardState.White)
						{
							// A Blue stone turning Red is a capture and animates from Blue to Red.
							// Any other non-Blank previous state animates from empty.
							if(e.BoardstateBeforeMove == BoardState.Black)
							{
								Animate(b.GetIndexFromPosition(e.BoardPosition),
									    picBlue.Image,
									    picRed.Image,
									    picWhite.Image);
							}
							else if(e.BoardstateBeforeMove != BoardState.Blank)
							{
								Animate(b.GetIndexFromPosition(e.BoardPosition),
									    picEmpty.Image,
										picRed.Image,
										null);
							}
							PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picRed.Image);
						}
					}
					break;
				case BoardState.WhiteSelectedToMove:
					PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picRedSelected.Image);
					break;
				case BoardState.BlackSelectedToMove:
					PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picBlueSelected.Image);
					break;
				case BoardState.Black:
					// Mirrors the White case with Blue and Red swapped.
					if(e.BoardstateBeforeMove == BoardState.BlackSelectedToMove)
					{
						PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picBlue.Image);
					}
					else
					{
						if(e.BoardstateBeforeMove != BoardState.Black)
						{
							if(e.BoardstateBeforeMove == BoardState.White)
							{
								Animate(b.GetIndexFromPosition(e.BoardPosition),
									picRed.Image,
									picBlue.Image,
									picBlack.Image);
							}
							else if(e.BoardstateBeforeMove != BoardState.Blank)
							{
								Animate(b.GetIndexFromPosition(e.BoardPosition),
									picEmpty.Image,
									picBlue.Image,
									null);
							}
							PutImageOnPictureBox(b.GetIndexFromPosition(e.BoardPosition),picBlue.Image);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Creates the 64 square boxes. Position numbers run from 22 to 99, with rows in tens 20 to
		/// 90 and columns in units 2 to 9. n counts boxes in the same order.
		/// </summary>
		private void InitBoardImages()
		{
			int j;
			int i;
			int n;
			n = 0;
			for(j = 20; j <= 90; j+= 10)
			{
				for(i = 2; i <= 9; i++)
				{
					PictureBox pictureBox = new PictureBox();
					// For example, j = 30 and i = 3 give posId 33 and n = 9. That box sits at
					// column 1, row 1, which is pixel (140,140).
					int posId = i + j;
					Console.WriteLine(posId);
					
					picBoxList[n] = pictureBox;
					picBoxList[n].Click += new System.EventHandler(this.pic_click);
					
					picBoxList[n].Location = new Point(90 + (n % 8) * 50 ,90 + (n / 8) * 50);
					picBoxList[n].BringToFront();
					// Squares start with the picture for their current state. Any marked or hover
					// empty square shows as plain empty, and a selected stone shows in its normal
					// colour.
					switch(b.BoardPosition[posId])
					{
						case BoardState.Empty:
						case BoardState.EmptyMarkAsJump:
						case BoardState.EmptyMarkAsMoveSpace:
						case BoardState.EmptyHoverMoveTo:
							picBoxList[n].Image = picEmpty.Image;
							break;
						case BoardState.Block:
							picBoxList[n].Image = picBlock.Image;
							break;
						case BoardState.White:
						case BoardState.WhiteSelectedToMove:
							picBoxList[n].Image = picRed.Image;
							break;
						case BoardState.Black:
						case BoardState.BlackSelectedToMove:
							picBoxList[n].Image = picBlue.Image;
							break;
					}
					
					picBoxList[n].Width = 50;
					picBoxList[n].Height = 50;
					// pic_click parses this Name back into the board position, so it must stay the
					// position number.
					picBoxList[n].Name = posId.ToString();
					picBoxList[n].Enabled = true;
					picBoxList[n].BorderStyle = BorderStyle.None;
					Panel1.Controls.Add(picBoxList[n]);
                    picBoxList[n].BringToFront();

					n++;
				}
			}
		}

		/// <summary>
		/// Handles a click on a square as a small state machine keyed on Marked_Stone_Position,
		/// where 0 means no stone is selected.
		/// </summary>
		private void pic_click(object sender, System.EventArgs e)
		{
			PictureBox picClicked = sender as PictureBox;
			Console.WriteLine(picClicked.Name);
			int clickedPosition = int.Parse(picClicked.Name);
			if(b.Marked_Stone_Position == 0)
			{
				// With nothing selected, asks the board to mark the moves available from the
				// clicked square.
				b.MarkPossibleMoves(b.PlayerToMove,clickedPosition);
			}
			else if(b.Marked_Stone_Position == clickedPosition)
			{
				// Clicking the selected stone again cancels the selection.
				b.UNMarkPossibleMoves(b.PlayerToMove, clickedPosition);
			}
			else if(b.Marked_Stone_Position != clickedPosition &&
				    b.BoardPosition[clickedPosition] == b.PlayerToMove)
			{
				// Clicking another stone of the side to move switches the selection: old marks are
				// cleared before new ones are set.
				b.UNMarkPossibleMoves(b.PlayerToMove,b.Marked_Stone_Position);
				b.MarkPossibleMoves(b.PlayerToMove, clickedPosition);
			}
			else if(b.BoardPosition[clickedPosition] == BoardState.EmptyMarkAsJump ||
				    b.BoardPosition[clickedPosition] == BoardState.EmptyMarkAsMoveSpace)
			{

				Board.Move newMove = new Board.Move();
				newMove.fromPos = b.Marked_Stone_Position;
				newMove.toPos = clickedPosition;
				newMove.PlayerToMove = b.PlayerToMove;
				
				// The kind of mark on the target square decides the move type. A jump mark gives a
				// JumpMove, and a move-space mark gives a NeighbourMove.
				newMove.JumpOrNeighbourMove = b.BoardPosition[clickedPosition] == BoardState.EmptyMarkAsJump ? Board.MoveType.JumpMove : 
													Board.MoveType.NeighbourMove;
				
				// Marks are cleared while the source square is still recorded as selected, before
				// DoMove changes the board.
				b.UNMarkPossibleMoves(b.PlayerToMove,b.Marked_Stone_Position);
								
				// Saved so the code can tell whether DoMove actually passed the turn.
				BoardState PlayerWhoMoved = b.PlayerToMove;
				b.DoMove(newMove);
				LabelBoardScore();
				SetTurnPicture();
				
				if(b.GameEnd == true) 
				{
					EndOfGameStatement();
				}
				else
				{
					// The PC replies only if a level is set and the turn has moved to the other
					// side.
					if(cmbLevel.SelectedItem.ToString() != "OFF" && b.PlayerToMove != PlayerWhoMoved)
					{
						PCMove();
					}
				}
			}
		}

		/// <summary>
		/// Shows the counts held in BoardScore, labelling White as Red and Black as Blue. Refresh
		/// repaints at once because callers may keep the UI thread busy.
		/// </summary>
		private void LabelBoardScore()
		{
            label1.Text = " Red: " + b.BoardScore.White.ToString() + " Blue: " + b.BoardScore.Black.ToString();
			label1.Refresh();
		}

		public void EndOfGameStatement()
		{
            string strScore = " Red: " + b.BoardScore.White.ToString() + " Blue: " + b.BoardScore.Black.ToString();
			MessageBox.Show(strScore,"END OF GAME",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Sets the default PC level. Assigning SelectedItem also raises
			// cmbLevel_SelectedIndexChanged.
			cmbLevel.SelectedItem = "1";
			MessageBox.Show("Welcome to WinAttaxx! Press the rightmousebutton to enter the menu",
							"Welcome!",MessageBoxButtons.OK,MessageBoxIcon.Information);
			SetTurnPicture();
		}

		/// <summary>
		/// Repaints all 64 squares from the board state, then the turn picture. Scores are
		/// recounted before the label is updated.
		/// </summary>
		private void RedrawBoard()
		{
			int i,j;
			for(j = 20; j <= 90; j+= 10)
			{
				for(i = 2; i <= 9; i++)
				{
					int posId = i + j;
					switch(b.BoardPosition[posId])
					{
						case BoardState.Empty:
							PutImageOnPictureBox(b.GetIndexFromPosition(posId),picEmpty.Image);
							break;
						// Unlike b_ChangeBlock, hover squares get the jump mark and move-space
						// marks are drawn as plain empty.
						case BoardState.EmptyMarkAsJump:
						case BoardState.EmptyHoverMoveTo:
							PutImageOnPictureBox(b.GetIndexFromPosition(posId),picMarkJump.Image);
							break;
						case BoardState.EmptyMarkAsMoveSpace:
							PutImageOnPictureBox(b.GetIndexFromPosition(posId),picEmpty.Image);
							break;
						case BoardState.Block:
							PutImageOnPictureBox(b.GetIndexFromPosition(posId),picBlock.Image);
							break;
						case BoardState.White:
							PutImageOnPictureBox(b.GetIndexFromPosition(posId),picRed.Image);
							break;
						case BoardState.WhiteSelectedToMove:
							PutImageOnPictureBox(b.GetIndexFromPosition(posId),picRedSelected.Image);
							break;
						case BoardState.Black:
							PutImageOnPictureBox(b.GetIndexFromPosition(posId),picBlue.Image);
							break;
						case BoardState.BlackSelectedToMove:
							PutImageOnPictureBox(b.GetIndexFromPosition(posId),picBlueSelected.Image);
							break;
					}
				}
			}
			SetTurnPicture();
			b.ScoreCount();
			LabelBoardScore();
		}

		private void SetTurnPicture()
		{
			// Any state other than White shows the Blue image.
			picPlayerToMove.Image = b.PlayerToMove == BoardState.White? picRed.Image : picBlue.Image; 
			picPlayerToMove.Refresh();
		}

		/// <summary>
		/// Writes every legal move for the side to move to the console as "from-to".
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			AI ai = new AI(b);
			ArrayList possibleMoves = ai.GenerateLegalMoves(b.PlayerToMove);
			for(int i = 0; i < possibleMoves.Count; i++)
			{
				Console.WriteLine(((AI.AIMove)possibleMoves[i]).fromPos.ToString() + '-' + ((AI.AIMove)possibleMoves[i]).toPos.ToString());
			}
		}

		/// <summary>
		/// Lets the AI play for the side to move. Levels 2 to 5 play a ranked best move. Levels 0
		/// and 1 play an average move unless the PC is behind enough to switch to a stronger one.
		/// The button is disabled while this runs.
		/// </summary>
		private void PCMove()
		{
			// Lets pending paints and clicks run before the blocking AI work starts.
			Application.DoEvents();
			// Any human selection is cleared first so its marks do not remain on the board.
			if(b.Marked_Stone_Position != 0)
			{
				b.UNMarkPossibleMoves(b.PlayerToMove,b.Marked_Stone_Position);
			}
			btnAIMove.Text = "Thinking..";
			btnAIMove.Enabled = false;
			btnAIMove.Refresh();
			AI ai = new AI(b);
			BoardState stateForPlayerCalledThis = b.PlayerToMove;
			ArrayList possibleMoves = ai.GenerateLegalMoves(b.PlayerToMove);

			if(possibleMoves.Count != 0)
			{
				AI.AIMove bestMove = new AI.AIMove();
				AI.AIMove[] OneStepBestMove;
				// cmbLevel holds "OFF" or "0" to "5". Callers check for "OFF" first, so this parse
				// sees a digit.
				int levelSelected = int.Parse(cmbLevel.SelectedItem.ToString());
				// For example, level 3 gives index 2. GetBestMoves is called with 2 and the move
				// at OneStepBestMove[2] is played.
				int bestMoveIndex = levelSelected - 1;

				b.ScoreCount();
				// The opponent's stone count after a fresh ScoreCount. When it is 0, the 500 ms
				// move preview is skipped.
				int HumanPlayerScore = b.PlayerToMove == BoardState.White ? b.BoardScore.Black : b.BoardScore.White; 

				if(levelSelected > 1)
				{
					OneStepBestMove = ai.GetBestMoves(bestMoveIndex,bestMove);
					if(HumanPlayerScore != 0) 
					{
						// Briefly shows the chosen stone's possible moves so the human can see
						// which stone the PC moves.
						b.MarkPossibleMoves(b.PlayerToMove,OneStepBestMove[bestMoveIndex].fromPos);
						Application.DoEvents();
						System.Threading.Thread.Sleep(500);
						b.UNMarkPossibleMoves(b.PlayerToMove,OneStepBestMove[bestMoveIndex].fromPos);
					}
					b.DoMove(OneStepBestMove[bestMoveIndex]);
				}
				else
				{
					// Stone difference from the PC side's view. For example, PC White with 5
					// stones against 10 Black gives -5.
					int scorediff = b.PlayerToMove == BoardState.White ? b.BoardScore.White - b.BoardScore.Black 
						: b.BoardScore.Black - b.BoardScore.White;

					Board.Move moveToDo;

					// With a difference of -5, level 1 (below -3) switches to a stronger move, but
					// level 0 needs below -6 and keeps the average move.
					if((scorediff < -3 && levelSelected == 1) || (scorediff < -6 && levelSelected == 0))
					{
						OneStepBestMove = ai.GetBestMoves(3,bestMove);
						moveToDo = OneStepBestMove[3];
						if(HumanPlayerScore != 0) 
						{
							b.MarkPossibleMoves(b.PlayerToMove,moveToDo.fromPos);
							Application.DoEvents();
							System.Threading.Thread.Sleep(500);
							b.UNMarkPossibleMoves(b.PlayerToMove,moveToDo.fromPos);
						}
						b.DoMove(moveToDo);
					}
					else
					{
						moveToDo = ai.GetAvgMove();

						if(HumanPlayerScore != 0) 
						{
							b.MarkPossibleMoves(b.PlayerToMove,moveToDo.fromPos);
							Application.DoEvents();
							System.Threading.Thread.Sleep(500);
							b.UNMarkPossibleMoves(b.PlayerToMove,moveToDo.fromPos);
						}
						b.DoMove(moveToDo);
					}
				}
				LabelBoardScore();
				// If the PC still has the turn after its move and the game is not over, it moves
				// again. The return skips the reset below, which the inner call performs.
				if(stateForPlayerCalledThis == b.PlayerToMove && b.GameEnd != true)
				{
					PCMove();
					return;
				}
			}
			btnAIMove.Text = "PC MOVE NOW";
			btnAIMove.Enabled = true;

			if(b.GameEnd == true) 
			{
				EndOfGameStatement();
			}
			else
			{
				SetTurnPicture();
			}
		}

		/// <summary>
		/// Hands the turn to PCMove when the side to move has no legal moves.
		/// </summary>
		private void CheckHumanMove()
		{
			AI ai = new AI(b);
			ArrayList possibleMoves = ai.GenerateLegalMoves(b.PlayerToMove);
			if(possibleMoves.Count == 0)
			{
				PCMove();
			}
		}

		private void btnAIMove_Click(object sender, System.EventArgs e)
		{
			// Uses the selected level. When no level is set, tells the user to pick one instead.
			if(cmbLevel.SelectedItem.ToString() != "OFF")
			{
				PCMove();
			}
			else
			{
				MessageBox.Show("First choose PC Level");
			}
		}

		private void btnRedraw_Click(object sender, System.EventArgs e)
		{
			RedrawBoard();
		}

		private void label2_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Asks for confirmation, then resets to the InitBoard layout and repaints every square.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{

			if(MessageBox.Show("new game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.InitBoard();
				RedrawBoard();
			}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("Quit application?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.Close();
			}
		}

		private void cmbLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changing the level drops any current selection and its marks.
			if(b.Marked_Stone_Position != 0)
			{
				b.UNMarkPossibleMoves(b.PlayerToMove,b.Marked_Stone_Position);
			}
		}


		private void DrawPictureboks(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("new game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.InitLongBoard();
				RedrawBoard();
			}
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{

		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("new game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.InitBoardBlockMiddle();
				RedrawBoard();
			}
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("new game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.InitBoard();
				RedrawBoard();
			}
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("new game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.InitBoardWithBlocks();
				RedrawBoard();
			}
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// The form has no border, so holding the left button on the panel is the way to drag the
		/// window.
		/// </summary>
		private void Panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
            }
		}

        private void Panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void Panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Centres the panel on the cursor. For example, with the cursor at (800,600) and a
                // 560x560 panel, the form moves to Left 520 and Top 320.
                this.Left = Cursor.Position.X - Panel1.Width/2;
                this.Top = Cursor.Position.Y - Panel1.Height/2;
            }
        }

		/// <summary>
		/// Each new-game menu handler asks for confirmation, calls one Board layout initializer,
		/// and then calls RedrawBoard so the grid, turn picture and score match the new board.
		/// </summary>
		private void menuItem5_Click_1(object sender, System.EventArgs e)
		{
            if (MessageBox.Show("new game?", "Please confirm", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                b.InitBoardBlockMiddle();
                RedrawBoard();
            }
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
            if (MessageBox.Show("new game?", "Please confirm", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                b.InitBoard();
                RedrawBoard();
            }
		}

		private void menuItem2_Click_1(object sender, System.EventArgs e)
		{
            if (MessageBox.Show("new game?", "Please confirm", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // This handler is wired to the "4x4 small board" item and uses
                // InitBoardWithBlocks.
                b.InitBoardWithBlocks();
                RedrawBoard();
            }
		}

		private void menuItem3_Click_1(object sender, System.EventArgs e)
		{
            if (MessageBox.Show("new game?", "Please confirm", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                b.InitLongBoard();
                RedrawBoard();
            }
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			// Closes the form without a confirmation prompt.
			this.Close();
		}

		private void Panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			// Opens the about window non-modally, so the game stays usable.
			frmAbout frmAbout = new frmAbout();
			frmAbout.Show();
		}

		private void btnTakeBack_Click(object sender, System.EventArgs e)
		{
			// Clears the selection first, so that no move marks are left when the board rolls
			// back.
			if(b.Marked_Stone_Position != 0)
			{
				b.UNMarkPossibleMoves(b.PlayerToMove,b.Marked_Stone_Position);
			}
			// After the board undoes a move, the turn picture and score label are updated to
			// match. The label uses the current BoardScore values without a new ScoreCount.
			b.TakeBackLastMove();
			SetTurnPicture();
			LabelBoardScore();
		}

		private void menuItem6_Click_1(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("New game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.Init7x7Board();
				RedrawBoard();
			}
		}

		private void menuItem7_Click_1(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("New game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.Init6x6Board();
				RedrawBoard();
			}
		}

		private void menuItem8_Click_1(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("New game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.Init5x5Board();
				RedrawBoard();
			}
		}

		private void menuItem9_Click_1(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("New game?","Please confirm",MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				b.Init8x8RandomBlockBoard();
				RedrawBoard();
			}
		}
   }
}
