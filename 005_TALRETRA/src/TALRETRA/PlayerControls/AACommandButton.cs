/*
 * A button that paints itself in place of the standard look. OnPaint draws either a stretched
 * background image, with a separate image while ButtonEnabled is false, or a rounded gradient
 * shape with a border. It then draws the text in the space the base Image leaves free, the Image
 * itself and a focus rectangle. Several properties keep their value in a field and also copy it
 * onto the base Text, Font, Enabled or Cursor, then invalidate. The base Click, MouseDown, MouseUp
 * and MouseClick events are passed on through this class's own events, wired up in
 * InitializeComponent.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALRETRA.PlayerControls
{
	/// <summary>
	/// Summary description for AACommandButton.
	/// </summary>
	[DefaultEvent("OnButtonClick")]
	[LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
	public class AACommandButton : System.Windows.Forms.Button
	{
		//*****************************************************************************
		//                             ENUMS AND STRUCTURES
		//
		public enum MouseSymbol
		{
			Normal,
			Hand,
		}
		//*****************************************************************************
		//                           PRIVATE DATA MEMBERS
		//
		private string			m_ButtonText	= null;
		private Font		m_ButtonFont	= null;
		private Image		m_ButtonImage	= null;
		/// <summary>
		/// Drawn in place of m_ButtonImage only while m_Enabled is false; if it is null, the normal
		/// image is drawn even when disabled.
		/// </summary>
		private Image		m_ButtonImage2	= null;
		/// <summary>
		/// Kept in step with the base Enabled by ButtonEnabled. Text turns gray if either flag is
		/// false.
		/// </summary>
		private bool		m_Enabled		= true;
		private MouseSymbol	m_MousePointer	= MouseSymbol.Normal;
		/// <summary>
		/// Created in the constructor, so the ToolTip setter can rely on it being present.
		/// </summary>
		private ToolTip		m_ButtonTooltip = null;
		private string		m_Tooltip		= "";
		private DialogResult m_DialogResult	= DialogResult.None;

		private Color m_BackColor1 = Color.FromArgb(255, 255, 255);
		private Color m_BackColor2 = Color.FromArgb(205, 205, 182);
		private Color m_BorderColor = Color.FromArgb(152, 152, 152);
		//*****************************************************************************
		//                             EVENT HANDLERS
		//
		[Category("Zentrix Events"), Description("Click of button..")]
        public event System.EventHandler OnButtonClick;
		public event System.Windows.Forms.MouseEventHandler OnMouseDown;
		public event System.Windows.Forms.MouseEventHandler OnMouseUp;
		public event System.EventHandler OnMouseClick;

		//*****************************************************************************
		//                             PUBLIC PROPERTIES
		//
		public string ToolTip 
		{
			get
			{
				return m_Tooltip;
			} 

			set
			{
				m_Tooltip = value;
				// A null value passes this test and is handed to SetToolTip unchanged; an empty
				// string clears the tip.
				if (m_Tooltip != String.Empty)
					m_ButtonTooltip.SetToolTip(this, m_Tooltip);
				else
					m_ButtonTooltip.SetToolTip(this, String.Empty);
			}
		}

		[
			 Description("Set Button BackColor1"),
			 Category("Zentrix Properties")

		]
		public Color BackColor1 
		{
			get
			{
				return m_BackColor1;
			}
			set
			{
				m_BackColor1 = value;
			}
		}
		[
			Description("Set Button BackColor2"),
			Category("Zentrix Properties")
		]
		public Color BackColor2 
		{
			get
			{
				return m_BackColor2;
			}
			set
			{
				m_BackColor2 = value;
			}
		}
		[
			Category("Zentrix Properties"),
			Description("Set Button Border Color")
		]
		public Color BorderColor 
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
			}
		}//m_BorderColor

		[
			Category("Zentrix Properties"),
			Description("Set Button Text..")
		]		
		public string ButtonText
		{
			get
			{
				return m_ButtonText;
			}
			set
			{
				m_ButtonText = value;
				// OnPaint draws the base Text, so setting Text directly changes the drawn label
				// without updating this field.
				this.Text = m_ButtonText;
			}
		}

		[
			Description("Set Button Text Font.."),
			Category("Zentrix Properties")
		]
		public Font ButtonTextFont
		{
			get
			{
				return m_ButtonFont;
			}
			set
			{
				m_ButtonFont = value;
				// DrawButtonText draws with this field when it is set, and otherwise creates a
				// fallback font on each paint.
				this.Font = m_ButtonFont;
				Invalidate();
			}
		}

		[
		Category("Zentrix Properties"),		
		Description("Set Button Background Image..")
		]	
		public Image ButtonBackGroundImage 
		{
			get
			{
				return m_ButtonImage;
			}
			set
			{
				m_ButtonImage = value;
				this.Invalidate();
			}
		}

		[
			Description("Set Button Disable Background Image.."),
			Category("Zentrix Properties")
		]
		public Image ButtonDisableImage 
		{
			get
			{
				return m_ButtonImage2;		
			}
			set
			{
				m_ButtonImage2 = value;		
				this.Invalidate();
			}
		}	

		[
			Category("Zentrix Properties"),
			Description("Set True if button is enable else disable..")
		]		
		public bool ButtonEnabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
				// DrawImageBackground reads m_Enabled, and DrawButtonText gray-checks both it and
				// the base Enabled.
				this.Enabled = m_Enabled;
				this.Invalidate();
			}
		}

		[
			Description("Set Mouse Over Symbol.."),
			Category("Zentrix Properties"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public MouseSymbol MousePointer
		{
			get
			{
				return m_MousePointer;
			}
			set
			{
				m_MousePointer = value;
				// Hand maps to the hand cursor; any other value gives the default cursor.
				this.Cursor = (m_MousePointer == MouseSymbol.Hand)? Cursors.Hand : Cursors.Default;
			}
		}
		//*****************************************************************************
		//                              CONSTRUCTORS
		//
		static AACommandButton()
		{
			// Runs once per type, before first use. If the license provider grants no license,
			// LicenseManager.Validate throws, and the type cannot be used.
			LicenseManager.Validate(typeof(AACommandButton));
		}

		public AACommandButton() : base()
		{
			m_Enabled			= true;
			// Created before InitializeComponent so that the ToolTip setter and Dispose find it in
			// place.
			m_ButtonTooltip		= new ToolTip();
			m_Tooltip			= String.Empty;

			m_BackColor1		= Color.FromArgb(255, 255, 255);
			m_BackColor2		= Color.FromArgb(205, 205, 182);
			m_BorderColor		= Color.FromArgb(152, 152, 152);

			InitializeComponent();
		}

		//*****************************************************************************
		//                       EVENT HANDLERS
		//
		private void ButtonCtrl_Resize(object sender, System.EventArgs e)
		{
		}

		private void ButtonCtrl_Click(object sender, System.EventArgs e)
		{
			// Passes on the original sender, which is this button, so subscribers can tell which
			// button raised the event.
			if (OnButtonClick != null)
				OnButtonClick(sender, e);
		}

		private void AACommandButton_Enter(object sender, System.EventArgs e)
		{
		}

		private void AACommandButton_Leave(object sender, System.EventArgs e)
		{			
		}

		private void AACommandButton_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void AACommandButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (OnMouseDown != null)
				OnMouseDown(sender, e);
		}

		private void AACommandButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (OnMouseClick != null)
				OnMouseClick(sender, e);
		}

		private void AACommandButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (OnMouseUp != null)
				OnMouseUp(sender, e);
		}
		//*****************************************************************************
		//*****************************************************************************

		private bool m_IsDefault;

		/// <summary>
		/// Only stored. The painting and event code in this class never reads it.
		/// </summary>
		public bool IsDefault
		{
			get 
			{			
				return m_IsDefault;
			}
			set 
			{
				m_IsDefault = value;
			}
		}
		//
		//*****************************************************************************
		//                     PAINTING ROUTINES 
		//
		protected override void OnPaint (System.Windows.Forms.PaintEventArgs pevent)
		{
			try	
			{				
				// Order matters: background first, then text, then the base Image over it, and the
				// focus rectangle last. On a 68x29 button the focus rectangle is (3,1,62,27). Any
				// exception is swallowed, so a failed step leaves whatever was already drawn.
				Graphics g = pevent.Graphics;
				g.Clear(this.BackColor);

				if (this.ButtonBackGroundImage != null)
				{
					DrawImageBackground(g);
				}
				else
				{
					DrawBackground(g);
				}
				
				if (!String.IsNullOrEmpty(this.Text))
					DrawButtonText(g);

				if (this.Image != null)
					DrawImage(g);

				//Draw the focus
				if (this.ContainsFocus)
					ControlPaint.DrawFocusRectangle(g, new Rectangle(this.ClientRectangle.X+3, this.ClientRectangle.Y+1, 
						this.ClientRectangle.Width-6, this.ClientRectangle.Height-2), Color.Gray, Color.Gray);
			}
			catch 
			{
			}
		}

		//*****************************************************************************
		//PRIVATE FUNCTIONS
		//
		private void DrawBackground(Graphics g)
		{
			Rectangle r = this.ClientRectangle;
			// One pixel is taken off the width and height so that the right and bottom border
			// strokes stay inside the client area.
			r = new Rectangle(r.X, this.ClientRectangle.Y, this.ClientRectangle.Width-1, this.ClientRectangle.Height-1);
			g.SmoothingMode = SmoothingMode.HighQuality;
			
			Pen p1 = new Pen(m_BorderColor, 1.5f);
			// Used as the size of each arc's bounding box, so every corner has a 3-pixel radius.
			int radius = 6;

			GraphicsPath gp = new GraphicsPath();
			// The arcs run clockwise from the top-left corner, and the final line closes the left
			// edge. Flatten turns the curves into line segments before the fill.
			gp.AddArc(r.X, r.Y, radius, radius, 180, 90);
			gp.AddArc(r.X + r.Width - radius, r.Y, radius, radius, 270, 90);
			gp.AddArc(r.X + r.Width - radius, r.Y + r.Height - radius, radius, radius, 0, 90);
			gp.AddArc(r.X, r.Y+r.Height - radius, radius, radius, 90, 90);
			gp.AddLine(r.X, r.Y+r.Height - radius, r.X, r.Y+radius/2);
    
			gp.Flatten();

			/*Fill Background */
            LinearGradientBrush br1 = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height),
												m_BackColor1, m_BackColor2);
			g.FillPath(br1, gp);
			g.DrawPath(p1, gp);
		}
        
		private void DrawImageBackground(Graphics g)
		{
			Rectangle r = this.ClientRectangle;
			// The image is stretched over the whole client area, so its own size and aspect ratio
			// are ignored.
			r = new Rectangle(r.X, this.ClientRectangle.Y, this.ClientRectangle.Width, this.ClientRectangle.Height);
			if (!m_Enabled && m_ButtonImage2 != null)
			{
				g.DrawImage(m_ButtonImage2, r);
				return;
			}
			g.DrawImage(this.m_ButtonImage, r);
		}//
		//*******************************************************
		private void DrawButtonText(Graphics g)
		{
			Font f = (m_ButtonFont != null)? m_ButtonFont : new Font("Microsoft Sans Serif", 8.25F);
			
			Color color;
			// Gray if either the base Enabled or ButtonEnabled is false.
			color = (Enabled && m_Enabled)? ForeColor : SystemColors.GrayText;

			SolidBrush sBrush	= new SolidBrush(color);
			SizeF szMeasure		= g.MeasureString(this.Text, f);

			//Draw the String
			Rectangle rFit		= GetTextBounds();
			// The text is placed inside the area the image leaves free, using TextAlign. With no
			// Image on a 68x29 button, MiddleCenter and a 40x13 string give (14,8).
			Point  iLoc			= GetXYCoord(TextAlign, rFit, (int)szMeasure.Width, (int)szMeasure.Height);
			g.DrawString(this.Text, f, sBrush, iLoc);					
			sBrush.Dispose();
			// Only a fallback font created in this method is disposed. m_ButtonFont belongs to
			// whoever set it.
			if (f != m_ButtonFont)
				f.Dispose();
		}//
		//******************************************************
		private void DrawImage(Graphics g)
		{
			Rectangle rc = GetImageBounds();
			g.DrawImage(this.Image, rc);
		}//
		//******************************************************
		private Rectangle GetImageBounds()
		{
			// Stays all zeros when there is no Image, which GetTextBounds then treats as an empty
			// image at the origin.
			Rectangle rcResult = new Rectangle(0, 0, 0, 0);
			
			//Get the image bitmap
			Image img = this.Image;
			if (img != null)
			{
				//Get the Image Width and Height
				rcResult.Width = img.Width;
				rcResult.Height = img.Height;

				//Get the button width and Height
				Rectangle btn = new Rectangle(0, 0, this.Width, this.Height);
				
				//Get the image location as per imageAlign property
				Point loc = GetXYCoord(this.ImageAlign, btn, img.Width, img.Height);
				// The image keeps its natural size and is placed over the whole button by
				// ImageAlign. A 16x16 MiddleLeft image on 68x29 gives (0,6,16,16).
				rcResult.Offset(loc);
			}
			return rcResult;
		}//
		//******************************************************
		private Point GetXYCoord(ContentAlignment eAlign,  Rectangle area, int width, int height)
		{
			// Works out the offset inside the area, then adds the area's origin. Integer division
			// drops odd pixels. Content larger than the area gives negative offsets. A value not
			// listed here leaves the content at the area's top-left corner.
			Point result = new Point(0, 0);
			switch (eAlign)
			{
				case ContentAlignment.TopLeft: 
					result.X = 0;
					result.Y = 0;
					break;
				case ContentAlignment.TopCenter: 
					result.X = (area.Width - width) / 2;
					result.Y = 0;
					break;
				case ContentAlignment.TopRight: 
					result.X = (area.Width - width);
					result.Y = 0;
					break;
				case ContentAlignment.MiddleLeft:
					result.X = 0;
					result.Y = (area.Height - height)/2;
					break;
				case ContentAlignment.MiddleCenter: 
					result.X = (area.Width -  width)/2;
					result.Y = (area.Height - height)/2;
					break;
				case ContentAlignment.MiddleRight:
					result.X = (area.Width -  width);
					result.Y = (area.Height - height)/2;
					break;
				case ContentAlignment.BottomLeft: 
					result.X = 0;
					result.Y = (area.Height - height);
					break;
				case ContentAlignment.BottomCenter: 
					result.X = (area.Width - width)/2;
					result.Y = (area.Height - height);
					break;
				case ContentAlignment.BottomRight: 
					result.X = (area.Width - width);
					result.Y = (area.Height - height);
					break;
				default: 
					break;
			}
			result.X = result.X + area.Left;
			result.Y = result.Y + area.Top;
			return result;
		}
		//
		//******************************************************
		private Rectangle GetTextBounds()
		{
			// Returns the strip beside the image on the side opposite ImageAlign. A 16x16
			// MiddleLeft image at (0,6) on 68x29 leaves (16,0,52,29) for the text. A value not
			// listed here gives an empty rectangle.
			Rectangle rc		= GetImageBounds();			
			Rectangle rcResult	= new Rectangle(0, 0, 0, 0);
			
			switch (this.ImageAlign)
			{
				case ContentAlignment.TopLeft: 
				case ContentAlignment.TopCenter: 
				case ContentAlignment.TopRight: 
					rcResult = new Rectangle (0, rc.Bottom, this.Width, this.Height - rc.Bottom);
					break;
				case ContentAlignment.MiddleLeft: 
					rcResult = new Rectangle (rc.Right, 0, this.Width - rc.Right, this.Height);
					break;
				case ContentAlignment.MiddleCenter:			//So the text shd be % the image				 
					// For MiddleCenter the text goes below the image.
					rcResult = new Rectangle(0, rc.Bottom, this.Width, this.Height - rc.Bottom);
					break;
				case ContentAlignment.MiddleRight:			//So the text shd be to the left of image
					rcResult = new Rectangle(0, 0, rc.Left, this.Height);
					break;
				case ContentAlignment.BottomLeft: 
				case ContentAlignment.BottomCenter: 
				case ContentAlignment.BottomRight: 
					rcResult = new Rectangle (0, 0, this.Width, rc.Top);
					break;
			}
			return rcResult;
		}
		//
		//*****************************************************************************
		//*****************************************************************************
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AACommandButton
			// 
			this.BackColor = System.Drawing.Color.FromArgb(210, System.Convert.ToInt32(((System.Byte)(210))), System.Convert.ToInt32(((System.Byte)(190))));
			this.Name = "AACommandButton";
			this.Size = new System.Drawing.Size(68, 29);
			this.Click += new System.EventHandler(this.ButtonCtrl_Click);
			this.Enter += new System.EventHandler(this.AACommandButton_Enter);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AACommandButton_KeyUp);
			this.Leave += new System.EventHandler(this.AACommandButton_Leave);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AACommandButton_MouseClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AACommandButton_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AACommandButton_MouseUp);
			this.Resize += new System.EventHandler(this.ButtonCtrl_Resize);
			this.ResumeLayout(false);
		}
		#region Dispose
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
				if (m_ButtonTooltip != null)
				{
					// Releases the ToolTip that the constructor created, which is not part of
					// components.
					m_ButtonTooltip.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
