using System ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using common;
using form_template ;
using resource_handler ;
using custom_exception ;
using form_titlebar;

namespace custom_message
{
	/// <summary>
	/// Summary description for CMsgDialog.
	/// </summary>
	public class CMsgDialog : CFormTemplate
    {

       #region constants

		/// <summary>
		/// A line is cut and measured as a new one after 121 characters without a newline.
		/// </summary>
		private const int MAX_CHAR_INONELINE = 120;
        //the controls were not properly distributed in the forms, so added these spaces
        private const int VERT_SPACE_20 = 20;  
        //white space must be there between the buttons and the icon box if it is a question message box    
        private const int VERT_SPACE_10 = 10;
        private const int BORDER = 40;
		private const int BORDER1 = 50;	
        private const int OFFSET = 5;
		private const int DLG_MINWIDTH = 280;
		
	    private const int WM_KEYDOWN = 0x100; 
		private const int WM_SYSKEYDOWN = 0x104;

		/// <summary>
		/// Must match the Name given to m_lblDisplayString in InitializeComponent, because
		/// LoadControlsRes finds the label by this name.
		/// </summary>
		private const string DISPLAY_STRING = "m_lblDisplayString";
        private const string ERROR_ID = "m_lblErrorID";
        private const string ERROR = "Error # ";
		#endregion //constants
		
		#region public_variables

        public CResourceHandler m_ResourceManagernew;
		#endregion

		#region private_variables
		/// <summary>
		///	Error identificator. 
		/// </summary>
		private int m_iMsgErrorID ;
		/// <summary>
		/// String represenatation of the error id.
		/// </summary>
		private string m_sError;

		/// <summary>
		/// Type of the dialog. Determines the number of buttons displayed in the button.
		/// One button - OK, Two - Yes/No and three - Yes/No/Cancel.
		/// </summary>		
		private string m_sMsgDialogType;
		/// <summary>
		/// Language used for mapping of the error identifier. 
		/// </summary>
		private string m_strLanguage;
		/// <summary>
		/// Used to determine is source text mirrored (for the Arabic languages)
		/// </summary>
		private bool m_bMirrored;

		/// <summary>
		/// Icon type. Determines the type of the icon which will be displayed 
		/// on the dialog. Icon types are: information, warning, error and inquire.
		/// </summary>
		private string IconType;
		/// <summary>
		/// Label Which will display the error identificator. It will be 
		/// visible if an error occures.
		/// </summary>
		private System.Windows.Forms.Label m_lblErrorID ;
		/// <summary>
		/// Picture box which will have the icon displayed depending of the 
		/// type of the message.
		/// </summary>
		private System.Windows.Forms.PictureBox m_IconBox;
		/// <summary>
		/// Label which will contain the texx that corresponds to the error.
		/// </summary>
		private System.Windows.Forms.Label m_lblDisplayString ;
		/// <summary>
		/// Supplemental text that should be concatinated at the end  of the display string.
		/// </summary>
		private string m_SupplementInfo;
		/// <summary>
		/// The OK button
		/// </summary>
		private System.Windows.Forms.Button BUTTON_OK;
		/// <summary>
		/// The Cancel button.
		/// </summary>
		private System.Windows.Forms.Button BUTTON_CANCEL;
		/// <summary>
		/// The yes button.
		/// </summary>
		private System.Windows.Forms.Button BUTTON_YES;
		/// <summary>
		/// The no button.
		/// </summary>
		private System.Windows.Forms.Button BUTTON_NO;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion //private_variables

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="CMsgDialog"/> class.
		/// </summary>
		/// <param name="sMsgDialogType">Type of the message dialog.</param>
		/// <param name="iMsgErrorID">The iMsg error ID.</param>
		/// <param name="strLanguage">The STR language.</param>
		/// <param name="bMirror">if set to <c>true</c> [b mirror].</param>
		/// <param name="resourcemanager">The resourcemanager.</param>
		/// <param name="sAppNameID">The s app name ID.</param>
       public CMsgDialog(	string sMsgDialogType, 
							int iMsgErrorID, 
							string strLanguage, 
                            bool bMirror,	
                            CResourceHandler resourcemanager,                            
                            string sAppNameID)
		{
		
			// Every constructor takes the same steps in the same order: fields,
			// InitializeComponent, DPI resize, caption, then LoadCntrByErrorType, which needs the
			// controls and resource handler already set.
			m_sMsgDialogType	= sMsgDialogType;
			m_iMsgErrorID		= iMsgErrorID;
			m_strLanguage		= strLanguage;
			m_bMirrored			= bMirror;
     		m_ResourceManagernew = resourcemanager;			
			InitializeComponent();

            // Resize for the Controls default size for 96 DPI.
            common.DPI.ResizeDPI(m_lblErrorID);
            // Buttons are scaled here, before ResizeDialog and CenterButtons, because those read
            // the scaled widths and heights.
            ResizeButton(BUTTON_YES);
            ResizeButton(BUTTON_NO);
            ResizeButton(BUTTON_OK);
            ResizeButton(BUTTON_CANCEL);

			// Must be set before LoadCntrByErrorType, since ReplaceStringForDisplay compares it
			// with string.Empty.
			m_SupplementInfo  = string.Empty;

            this.Text = m_ResourceManagernew.GetString(sAppNameID);
			LoadCntrByErrorType( sMsgDialogType, iMsgErrorID, resourcemanager );

			CFrmTitleBarHndl objTitleBarHndl = new CFrmTitleBarHndl();
			objTitleBarHndl.DisableCloseButton(this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CMsgDialog"/> class.
		/// </summary>
		/// <param name="sMsgDialogType">Type of the message dialog.</param>
		/// <param name="iMsgErrorID">The iMsg error ID.</param>
		/// <param name="strLanguage">The STR language.</param>
		/// <param name="bMirror">if set to <c>true</c> [b mirror].</param>
		/// <param name="resourcemanager">The resourcemanager.</param>
		/// <param name="sAppName">Name of the s app.</param>
		/// <param name="bApp">if set to <c>true</c> [b app].</param>
		public CMsgDialog(	string sMsgDialogType, 
							int iMsgErrorID, 
							string strLanguage, 
							bool bMirror, 
							CResourceHandler resourcemanager,							
							string sAppName,
							bool bApp )
		{
		
			m_sMsgDialogType	= sMsgDialogType;
			m_iMsgErrorID		= iMsgErrorID;
			m_strLanguage		= strLanguage;
			m_bMirrored			= bMirror;
			m_ResourceManagernew = resourcemanager;
			
			InitializeComponent();

            // Resize for the Controls default size for 96 DPI.
            common.DPI.ResizeDPI(m_lblErrorID);
            ResizeButton(BUTTON_YES);
            ResizeButton(BUTTON_NO);
            ResizeButton(BUTTON_OK);
            ResizeButton(BUTTON_CANCEL);

			m_SupplementInfo = string.Empty;

			// With bApp set, sAppName is used as the caption itself; otherwise it is a resource
			// key.
			if(bApp)
				this.Text   = sAppName;
			else 
				this.Text   = m_ResourceManagernew.GetString(sAppName);

			LoadCntrByErrorType( sMsgDialogType, iMsgErrorID, resourcemanager );

			CFrmTitleBarHndl objTitleBarHndl = new CFrmTitleBarHndl();
			objTitleBarHndl.DisableCloseButton(this);
			
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CMsgDialog"/> class.
		/// </summary>
		/// <param name="sMsgDialogType">Type of the message dialog.</param>
		/// <param name="iMsgErrorID">The iMsg error ID.</param>
		/// <param name="strLanguage">The STR language.</param>
		/// <param name="bMirror">if set to <c>true</c> [b mirror].</param>
		/// <param name="resourcemanager">The resourcemanager.</param>
		/// <param name="SupplementInfo">The supplement info.</param>
		/// <param name="sAppNameID">The s app name ID.</param>
		public CMsgDialog(	string sMsgDialogType, 
							int iMsgErrorID, 
							string strLanguage, 
							bool bMirror, 
							CResourceHandler resourcemanager,							
							string SupplementInfo,
							string sAppNameID)
		{
		
			m_sMsgDialogType	= sMsgDialogType;
			m_iMsgErrorID		= iMsgErrorID;
			m_strLanguage		= strLanguage;
			m_bMirrored			= bMirror;
			m_ResourceManagernew = resourcemanager;
			// Set before LoadCntrByErrorType so the %1 substitution can see it.
			m_SupplementInfo	= SupplementInfo;
			
			InitializeComponent();

            // Resize for the Controls default size for 96 DPI.
            common.DPI.ResizeDPI(m_lblErrorID);
            ResizeButton(BUTTON_YES);
            ResizeButton(BUTTON_NO);
            ResizeButton(BUTTON_OK);
            ResizeButton(BUTTON_CANCEL);

			this.Text   = m_ResourceManagernew.GetString(sAppNameID);
			LoadCntrByErrorType( sMsgDialogType, iMsgErrorID, resourcemanager );

			CFrmTitleBarHndl objTitleBarHndl = new CFrmTitleBarHndl();
			objTitleBarHndl.DisableCloseButton(this);
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CMsgDialog"/> class.
		/// </summary>
		/// <param name="sMsgDialogType">Type of the message dialog.</param>
		/// <param name="iMsgErrorID">The iMsg error ID.</param>
		/// <param name="strLanguage">The STR language.</param>
		/// <param name="bMirror">if set to <c>true</c> [b mirror].</param>
		/// <param name="resourcemanager">The resourcemanager.</param>
		/// <param name="SupplementInfo">The supplement info.</param>
		/// <param name="sAppName">Name of the s app.</param>
		/// <param name="bApp">if set to <c>true</c> [b app].</param>
		public CMsgDialog(	string sMsgDialogType, 
							int iMsgErrorID, 
							string strLanguage, 
							bool bMirror, 
							CResourceHandler resourcemanager,							
							string SupplementInfo,
							string sAppName,
							bool bApp)
		{
		
			m_sMsgDialogType	= sMsgDialogType;
			m_iMsgErrorID		= iMsgErrorID;
			m_strLanguage		= strLanguage;
			m_bMirrored			= bMirror;
			m_ResourceManagernew = resourcemanager;
			m_SupplementInfo	= SupplementInfo;
			
			InitializeComponent();

            // Resize for the Controls default size for 96 DPI.
            common.DPI.ResizeDPI(m_lblErrorID);
            ResizeButton(BUTTON_YES);
            ResizeButton(BUTTON_NO);
            ResizeButton(BUTTON_OK);
            ResizeButton(BUTTON_CANCEL);

			if(bApp)
				this.Text   = sAppName;
			else 
				this.Text   = m_ResourceManagernew.GetString(sAppName);

			LoadCntrByErrorType( sMsgDialogType, iMsgErrorID, resourcemanager );

			CFrmTitleBarHndl objTitleBarHndl = new CFrmTitleBarHndl();
			objTitleBarHndl.DisableCloseButton(this);
			
		}
		#endregion
		#region private_methods

		/// <summary>
		/// Load the controls and their properties depending on their type.
		/// </summary>
		private void LoadCntrByErrorType( string sMsgDialogType, int iMsgErrorID, CResourceHandler resourcemanager )
		{
			// Load correct text message
			
			try
			{
                m_sError = CCustomException.MapErrorIdToString(iMsgErrorID);

                // All buttons start hidden, so each case shows only the ones its dialog type
                // needs.
                BUTTON_OK.Visible		= false;
				BUTTON_YES.Visible		= false;
				BUTTON_NO.Visible		= false;
				BUTTON_CANCEL.Visible   = false;

			

				switch(sMsgDialogType)
				{

                    case CMessageConstants.DIALOG_ERROR:				       
						m_sMsgDialogType	= CMessageConstants.ERROR_OK;
						IconType			= CMessageConstants.ICON_ERROR;// icon									
						BUTTON_OK.Visible	= true;	
						AcceptButton		= BUTTON_OK;                        
						break;
					
                    case CMessageConstants.DIALOG_INFO:
						m_sMsgDialogType	= CMessageConstants.ERROR_OK;
						IconType			= CMessageConstants.ICON_INFO;// icon									
						BUTTON_OK.Visible	= true;	
						AcceptButton		= BUTTON_OK;                        
						break;

                    case CMessageConstants.DIALOG_WARNING:				        
						m_sMsgDialogType	= CMessageConstants.ERROR_OK;
						IconType			= CMessageConstants.ICON_WARNING;// icon									
						BUTTON_OK.Visible	= true;	
						AcceptButton		= BUTTON_OK;                        
						break;

                    case CMessageConstants.DIALOG_INQUIRE_YESNO:						
						m_sMsgDialogType	= CMessageConstants.ERROR_YES_NO;
						IconType			= CMessageConstants.ICON_WARNING;// icon
						BUTTON_YES.Visible	= true;	
						BUTTON_NO.Visible	= true;
						BUTTON_OK.Visible	= false;
						// The second assignment wins, so Yes is the accept button here.
						AcceptButton		= BUTTON_OK;  
						AcceptButton		= BUTTON_YES; 
						break;

                    case CMessageConstants.DIALOG_QUESTION_YESNO:						
						m_sMsgDialogType	= CMessageConstants.ERROR_YES_NO;
						IconType			= CMessageConstants.ICON_QUESTION;// icon
						BUTTON_YES.Visible	= true;	
						BUTTON_NO.Visible	= true;
						BUTTON_OK.Visible	= false;
						AcceptButton		= BUTTON_YES; 
						break;

                    case CMessageConstants.DIALOG_INQUIRE_YESNOCANCEL:						
						m_sMsgDialogType	= CMessageConstants.ERROR_YES_NO_CANCEL;
						IconType			= CMessageConstants.ICON_WARNING;// icon
						BUTTON_YES.Visible	= true;	
						BUTTON_NO.Visible	= true;
						BUTTON_CANCEL.Visible= true;
						BUTTON_OK.Visible	= false;
						AcceptButton		= BUTTON_YES; 
						break;

					// An unknown type shows no icon key and no visible button, since all buttons
					// were hidden above.
					default:
						m_sMsgDialogType	= CMessageConstants.ERROR_OK;	
						AcceptButton		= BUTTON_OK; 
						break;
				}

				m_lblErrorID.Visible		= true;
			
				// Gets the original sMsgDialogType, not the rewritten m_sMsgDialogType, because
				// the checks inside compare against the DIALOG_ constants.
				LoadControlsRes(this, sMsgDialogType);                

				
				// resize dialog depending on the note text
				ResizeDialog();				

				// Runs after ResizeDialog because centering uses the final form width.
				CenterButtons(sMsgDialogType); 				
							
			}
			catch(CCustomException cex)
			{
                throw cex;
                
			}
			catch (System.Exception exc)
			{
				 // The code tag is added only when the exception has none yet, so the innermost
				 // tag is kept.
				 if (CCustomException.CheckErrorIDExsists(exc) == false)
                    exc.Source = 2465.ToString() + CMessageConstants.PIPE + exc.Source;
                 CCustomException.Rethrow(exc);				
			
			}
		}

	
		// dodavanje teksta u kontrole
		/// <summary>
		/// Loads the controls res.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="sMsgDialogType">Type of the s MSG dialog.</param>
		private void LoadControlsRes(object sender, string sMsgDialogType )
		{

			try
			{
				// The sender must be a CFormTemplate; any other type throws InvalidCastException
				// here.
				CFormTemplate Frm = (CFormTemplate)sender;
				System.Windows.Forms.Control.ControlCollection ctlCol = Frm.Controls;
				string sType;
			
				foreach(Control ctrl in ctlCol )
				{					
					sType = ctrl.GetType().ToString();
					// Matches the exact type name, so a subclass of Button, Label or PictureBox is
					// skipped.
					if(sType.Equals(CMessageConstants.CONTROL_BUTTON))
					{
						ctrl.Text = m_ResourceManagernew.GetString(ctrl.Name);
						// Removing before adding keeps a single handler if this method runs more
						// than once on the same form.
						ctrl.Click -= new System.EventHandler(Control_Clicked);
						ctrl.Click += new System.EventHandler(Control_Clicked);
					}
					else if(sType.Equals(CMessageConstants.CONTROL_PICTUREBOX))
					{
						m_IconBox = (PictureBox)ctrl;
						m_IconBox.Image = (Image)m_ResourceManagernew.GetObject(IconType);
					}
					else if(sType.Equals(CMessageConstants.CONTROL_LABEL))
					{
						if(ctrl.Name.Equals(ERROR_ID ))
						{
							// Only DIALOG_ERROR and unknown types show the error number.
							if(CMessageConstants.DIALOG_INQUIRE_YESNO == sMsgDialogType ||
								CMessageConstants.DIALOG_INQUIRE_YESNOCANCEL == sMsgDialogType || 
								CMessageConstants.DIALOG_WARNING == sMsgDialogType ||
								CMessageConstants.DIALOG_QUESTION_YESNO == sMsgDialogType ||
                                CMessageConstants.DIALOG_INFO == sMsgDialogType)
							{
								m_lblErrorID.Text = string.Empty;
								m_lblErrorID.Visible = false;
							}
							else
							{
								// Text in the error label
								m_lblErrorID.Visible = true;
                                m_lblErrorID.Text = CMsgDialog.ERROR + m_iMsgErrorID.ToString(); 
							}
						}
						if(ctrl.Name.Equals(DISPLAY_STRING)) // error description
						{
                            // The general failure code uses this fixed text instead of a resource
                            // lookup, and gets no %1 substitution.
                            if (Convert.ToInt32(CMessageConstants.APPLICATION_FAILED_ID) == m_iMsgErrorID)
                            {
                                m_lblDisplayString.Text = CMessageConstants.APPLICATION_FAILED_MSG;
                            }
                            else
                            {
                                m_lblDisplayString.Text = m_ResourceManagernew.GetString(m_sError);

							    ReplaceStringForDisplay();
                            }//else
						}//if
					}					
				}

			}
			catch(CCustomException cex)
			{
				throw cex;
			}
			catch (System.Exception	exc)
			{
	            if(CCustomException.CheckErrorIDExsists(exc) == false)
                    exc.Source = 2468.ToString() + CMessageConstants.PIPE + exc.Source;
                CCustomException.Rethrow(exc);					
			}//catch

		}


		/// <summary>
		/// Replaces the %1 keyword in the text for display with the supplemental information string.
		/// </summary>
		private void ReplaceStringForDisplay()
		{
			// An empty supplement leaves any %1 in the text unchanged.
			if(System.String.Empty != m_SupplementInfo)
				m_lblDisplayString.Text = m_lblDisplayString.Text.Replace("%1", m_SupplementInfo);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Swallows Alt+F4 so the dialog closes only through its buttons, together with the
		/// disabled close button.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ( msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN )
			{
				switch( keyData )
				{
					case Keys.Alt | Keys.F4:
					{
						return true; // This key is processed
					}

				}

			}
			return base.ProcessCmdKey(ref msg, keyData);

		}


		private void InitializeComponent()
		{
            this.m_lblErrorID = new System.Windows.Forms.Label();
            this.m_lblDisplayString = new System.Windows.Forms.Label();
            this.BUTTON_CANCEL = new System.Windows.Forms.Button();
            this.BUTTON_OK = new System.Windows.Forms.Button();
            this.m_IconBox = new System.Windows.Forms.PictureBox();
            this.BUTTON_NO = new System.Windows.Forms.Button();
            this.BUTTON_YES = new System.Windows.Forms.Button();
            this.SuspendLayout();
			// 
			// m_lblErrorID
			// 
            this.m_lblErrorID.Location = new System.Drawing.Point(65, 9);
			this.m_lblErrorID.Name = "m_lblErrorID";
            this.m_lblErrorID.Size = new System.Drawing.Size(208, 23);
			this.m_lblErrorID.TabIndex = 6;
			// 
			// m_lblDisplayString
			// 
			this.m_lblDisplayString.Location = new System.Drawing.Point(65, 40);
			this.m_lblDisplayString.Name = DISPLAY_STRING;
			this.m_lblDisplayString.TabIndex = 0;
			
			// 
			// BUTTON_CANCEL
			// 
			this.BUTTON_CANCEL.Location = new System.Drawing.Point(296, 83);
			this.BUTTON_CANCEL.Name = "BUTTON_CANCEL";
			this.BUTTON_CANCEL.Size = new System.Drawing.Size(75, 28);
			this.BUTTON_CANCEL.TabIndex = 3;

			// 
			// BUTTON_OK
			// 
			this.BUTTON_OK.Location = new System.Drawing.Point(48, 83);
			this.BUTTON_OK.Name = "BUTTON_OK";
			this.BUTTON_OK.Size = new System.Drawing.Size(75, 28);
			this.BUTTON_OK.TabIndex = 0;
			
			// 
			// m_IconBox
			// 
			this.m_IconBox.Location = new System.Drawing.Point(8, 5);
			this.m_IconBox.Name = "m_IconBox";
			this.m_IconBox.Size = new System.Drawing.Size(48, 40);
            this.m_IconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.m_IconBox.TabIndex = 5;
			this.m_IconBox.TabStop = false;
            
			// 
			// BUTTON_NO
			// 
			this.BUTTON_NO.Location = new System.Drawing.Point(216, 83);
			this.BUTTON_NO.Name = "BUTTON_NO";
			this.BUTTON_NO.Size = new System.Drawing.Size(75, 28);
			this.BUTTON_NO.TabIndex = 2;
			
			// 
			// BUTTON_YES
			// 
			this.BUTTON_YES.Location = new System.Drawing.Point(136, 83);
			this.BUTTON_YES.Name = "BUTTON_YES";
			this.BUTTON_YES.Size = new System.Drawing.Size(75, 28);
			this.BUTTON_YES.TabIndex = 1;
			
			// 
			// CMsgDialog
			// 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(378, 119);
			this.Controls.Add(this.m_lblDisplayString);
			this.Controls.Add(this.BUTTON_YES);
			this.Controls.Add(this.BUTTON_NO);
			this.Controls.Add(this.BUTTON_OK);
			this.Controls.Add(this.BUTTON_CANCEL);
			this.Controls.Add(this.m_IconBox);
			this.Controls.Add(this.m_lblErrorID);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CMsgDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "messagebox";
			this.ResumeLayout(false);

		}


		/// <summary>
		/// The result depends on the button Name, so renaming a button leaves DialogResult unset
		/// while still closing the dialog.
		/// </summary>
		private void Control_Clicked(object sender, EventArgs e)
		{
			System.Windows.Forms.Button myButton = (System.Windows.Forms.Button)sender;

			switch(myButton.Name)
			{
				case CMessageConstants.BUTTON_YES:
					DialogResult = DialogResult.Yes;
					break;

				case CMessageConstants.BUTTON_NO:
					DialogResult = DialogResult.No;
					break;

				case CMessageConstants.BUTTON_OK:
					DialogResult = DialogResult.OK;
					break;

				case CMessageConstants.BUTTON_CANCEL:
					DialogResult = DialogResult.Cancel;
					break;
			}

			Close();
		}


		/// <summary>
		/// Resize the dialog.
		/// </summary>
		private void ResizeDialog()
		{
			
			try
			{
				int iLineCount		= 0;
				string	sTempString = string.Empty;
				int iCharCount		= 0;
				System.Drawing.SizeF stringSize;
				int iWidth		= 0;
				int iHeight		= 0;
				char cContent;

                int vertSpace10Dpi = common.DPI.DPISize(this, VERT_SPACE_10, true);
                int vertSpace20Dpi = common.DPI.DPISize(this, VERT_SPACE_20, true);
                int borderDpi = common.DPI.DPISize(this, BORDER, true);
                int dlgMinWidthDpi = common.DPI.DPISize(this, DLG_MINWIDTH, false);
				
				// just calculating the size of the control
				Graphics graph = m_lblDisplayString.CreateGraphics();

				string sMessageText = m_lblDisplayString.Text;
				
				// \r and \t are dropped from measurement; each \n ends a line, and so does passing
				// MAX_CHAR_INONELINE characters.
				for( int i = 0; i < sMessageText.Length; i++)
				{
					cContent = sMessageText[i];

					if(cContent != '\r' && cContent != '\t')
					{
						if( cContent == '\n' )
						{
							stringSize = graph.MeasureString(sTempString, m_lblDisplayString.Font);
							iWidth = (int)Math.Max(stringSize.Width, iWidth);
							iCharCount = 0;
							sTempString = string.Empty;
							iLineCount++;
							// Height is taken from the last measured line and then multiplied by
							// the line count, so all lines are taken to be equally tall.
							iHeight = (int)stringSize.Height;
						}
						else
						{
							sTempString = sTempString + sMessageText[i];
							iCharCount++;
							if( iCharCount > MAX_CHAR_INONELINE )
							{
								stringSize = graph.MeasureString(sTempString, m_lblDisplayString.Font);
								iWidth = (int)Math.Max(stringSize.Width, iWidth);
								iCharCount = 0;
								sTempString = string.Empty;
								iLineCount++;
								iHeight = (int)stringSize.Height;
							}
						}
					}
				}

				// Counts the trailing text after the last break as one more line.
				if(iCharCount > 0)
				{
					iLineCount++;
					stringSize = graph.MeasureString(sTempString, m_lblDisplayString.Font);
					iWidth = Math.Max((int)stringSize.Width, iWidth);
					iHeight = (int)stringSize.Height;
				}

				// The widest allowed label ends 10 DPI-scaled pixels short of the working area's
				// right edge.
				int destWidth = SystemInformation.WorkingArea.Width - (m_lblDisplayString.Left + vertSpace10Dpi);
				if(iWidth > destWidth)
				{
					// Adds one line for each extra screen width of text, e.g. iWidth 3000 and
					// destWidth 1200 gives 1.5, rounded up to 2 more lines.
					double dExtraWidths = (double)(iWidth-destWidth) / destWidth;
					int iExtraLines = (int)Math.Ceiling(dExtraWidths);
					iWidth = destWidth;
					stringSize = graph.MeasureString(sTempString, m_lblDisplayString.Font);
					iHeight = (int)stringSize.Height;
					iLineCount += iExtraLines;
				}
				graph.Dispose();
				
				iHeight = iHeight * iLineCount;
 
				// Set size for the label which will hold the text
                m_lblDisplayString.Width = iWidth + vertSpace10Dpi;
                m_lblDisplayString.Height = iHeight + vertSpace10Dpi;

                // With no error number, the text moves up to the label's top so no blank row is
                // left.
                if (m_lblErrorID.Text == string.Empty)
                {
                    m_lblDisplayString.Top = (m_lblErrorID.Top + vertSpace10Dpi / 2);
                }
                else
                {
                    m_lblDisplayString.Top = (m_lblErrorID.Bottom + vertSpace10Dpi / 2);
                }
				
				// Set buttons' top location
                int nTop = m_lblDisplayString.Location.Y + m_lblDisplayString.Height + vertSpace20Dpi;

				//change the position of the buttons
				BUTTON_YES.Location    = new Point(BUTTON_YES.Location.X, nTop);
				BUTTON_NO.Location     = new Point(BUTTON_NO.Location.X, nTop);
				BUTTON_OK.Location     = new Point(BUTTON_OK.Location.X, nTop);
				BUTTON_CANCEL.Location = new Point(BUTTON_CANCEL.Location.X, nTop);

                // Set dialog size and put the buttons with center allignment.
                this.Height = BUTTON_YES.Location.Y + BUTTON_YES.Height + borderDpi;

                // The width follows the text but never drops below DLG_MINWIDTH scaled, so a short
                // message still fits its buttons.
                this.Width = m_lblDisplayString.Left + m_lblDisplayString.Width + vertSpace10Dpi;
                if (this.Width < dlgMinWidthDpi)
                    this.Width = dlgMinWidthDpi;
			}
			catch(CCustomException cex)
			{
				throw(cex);
			}
			catch (System.Exception exc)
			{
				 if (CCustomException.CheckErrorIDExsists(exc) == false)
                    exc.Source = 2466.ToString() + CMessageConstants.PIPE + exc.Source;
                 CCustomException.Rethrow(exc);				
			}

		}		


		/// <summary>
		/// Centers the buttons to the form.
		/// </summary>
		/// <param name="sMsgDialogType">Type of the s MSG dialog.</param>
		private void CenterButtons(string sMsgDialogType)
		{
			int iLeft			= 0;
			int        iLeft2           = 0;
			int	   iLeft3columns    = 0;

			try
			{
				switch(sMsgDialogType)
				{
                    case CMessageConstants.DIALOG_ERROR:
						iLeft		= (this.Width - BUTTON_OK.Width) / 2; 
						BUTTON_OK.Location		= new System.Drawing.Point(iLeft, BUTTON_OK.Location.Y );
						break;
					
					case CMessageConstants.DIALOG_INFO:
						iLeft		= (this.Width - BUTTON_OK.Width) / 2; 
						BUTTON_OK.Location		= new System.Drawing.Point(iLeft, BUTTON_OK.Location.Y );
						break;

					case CMessageConstants.DIALOG_WARNING:
						iLeft		= (this.Width - BUTTON_OK.Width) / 2; 
						BUTTON_OK.Location		= new System.Drawing.Point(iLeft, BUTTON_OK.Location.Y );
						break;

                    case CMessageConstants.DIALOG_INQUIRE_YESNO:
                        // The gap between buttons is VERT_SPACE_20 unscaled, while the buttons
                        // themselves are DPI-scaled.
                        iLeft2 = (this.Width - (BUTTON_YES.Width + BUTTON_NO.Width + VERT_SPACE_20)) / 2;
                        BUTTON_YES.Location = new System.Drawing.Point(iLeft2, BUTTON_OK.Location.Y);

                        //change to distribute the YES/NO buttons with a space between them
                        BUTTON_NO.Location = new System.Drawing.Point(BUTTON_YES.Location.X + BUTTON_YES.Width + VERT_SPACE_20, BUTTON_YES.Location.Y);
						break;

                    case CMessageConstants.DIALOG_QUESTION_YESNO:
						iLeft2					= (this.Width - (BUTTON_YES.Width +  
                             BUTTON_NO.Width + VERT_SPACE_20)) / 2;  
						BUTTON_YES.Location		= new System.Drawing.Point(iLeft2,BUTTON_OK.Location.Y);

						//change to distribute the YES/NO buttons with a space between them
						BUTTON_NO.Location		= new System.Drawing.Point(BUTTON_YES.Location.X + BUTTON_YES.Width + VERT_SPACE_20,BUTTON_YES.Location.Y);
						break;

                    case CMessageConstants.DIALOG_INQUIRE_YESNOCANCEL:
						
						// The width used for centering takes a total gap of 25, but the buttons
						// are placed 10 apart, so the row sits a little left of center.
						iLeft3columns				= (this.Width - (BUTTON_YES.Width+
									       BUTTON_NO.Width + BUTTON_CANCEL.Width + VERT_SPACE_20 + OFFSET)) / 2;
                        BUTTON_YES.Location = new System.Drawing.Point(iLeft3columns, BUTTON_YES.Location.Y);
						
						//change the position of the buttons
						BUTTON_NO.Location			= new System.Drawing.Point(BUTTON_YES.Location.X + BUTTON_YES.Width + VERT_SPACE_10, BUTTON_NO.Location.Y);
						
						
						BUTTON_CANCEL.Visible		= true;
						BUTTON_CANCEL.Location		= new System.Drawing.Point(BUTTON_NO.Location.X + BUTTON_NO.Width + VERT_SPACE_10, BUTTON_CANCEL.Location.Y);

						break;

					default:
						iLeft		= (this.Width - BUTTON_OK.Width) / 2; 
						BUTTON_OK.Location		= new System.Drawing.Point(iLeft, BUTTON_OK.Location.Y );
						break;
				}
			}
			catch(CCustomException cex)
			{
				throw cex;
			}
			catch (System.Exception	exc)
			{
				 if (CCustomException.CheckErrorIDExsists(exc) == false)
                    exc.Source = 2467.ToString() + CMessageConstants.PIPE + exc.Source;
                 CCustomException.Rethrow(exc);
			}

		}

        /// <summary>
        /// Resizes the button.
        /// </summary>
        /// <param name="btn">The BTN.</param>
        private void ResizeButton(System.Windows.Forms.Button btn)
        {
            // Called once per constructor right after InitializeComponent; calling it again would
            // scale the buttons a second time.
            btn.Width = common.DPI.DPISize(btn, btn.Width, false);
            btn.Height = common.DPI.DPISize(btn, btn.Height, true);
        }


		#endregion //private_methods 
	}
}
