using System;
using System.Data;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using MessageComposition.Engine;

using System.Text.RegularExpressions;
using System.Web;
using C2.Interop;
using C2Common;

namespace MessageComposition.Dialogs
{
    /// <summary>
    /// Callers read Url, HypelinkText and Tooltip after DialogResult.OK. The Remove link button
    /// closes the dialog with DialogResult.Abort, and Cancel closes it with DialogResult.Cancel,
    /// both leaving the properties at their constructor values.
    /// </summary>
    public class CDlgHyperlinkEditor : System.Windows.Forms.Form
    {
        //members
        protected IEditorParams m_startupParams = null;

        /// <summary>
        /// Whether the tracking panel is expanded. The constructor sets it when an existing URL was
        /// passed, OnShowTrackingParams toggles it, and UpdateControlsState applies it.
        /// </summary>
        private bool m_bShowTrackingParam;

        // properties may be used by caller to retrieve results
        public string Url
        {
            get;
            private set;
        }

        /// <summary>
        /// On OK this falls back to Url when it is left empty while the display-text box is
        /// enabled.
        /// </summary>
        public string HypelinkText
        {
            get;
            private set;
        }

        public string Tooltip
        {
            get;
            private set;
        }

        /// <summary>
        /// Forwards to the display-text box and also decides whether OnOkButtonClick may replace
        /// empty display text with the URL.
        /// </summary>
        public bool DisplayTextEnabled
        {
            get { return m_wndHyperlinkTextEditBox.Enabled; }
            set { m_wndHyperlinkTextEditBox.Enabled = value; }
        }

        /// <summary>
        /// Used for inserting a new link. The empty URL makes the chained constructor choose the
        /// insert title and hide the Remove link button.
        /// </summary>
        public CDlgHyperlinkEditor(IEditorParams startupParams, Uri uriHelp)
            : this(startupParams, string.Empty, string.Empty, string.Empty, uriHelp)
        {
            this.m_wndBtnRemoveLink.Visible = false;
        }

        /// <summary>
        /// Dialog height with the tracking panel collapsed. The constructor scales the 250 by the
        /// DPI calculator, and UpdateControlsState adds the panel height to it when the panel is
        /// shown.
        /// </summary>
        private int m_nInitialDialogHeight = 250;

        //new instance of cache must be created during dialog loading
        private TrackingParamsCache m_trackingParamsCache = new TrackingParamsCache();
        #region constructors and destructors

        /// <summary>
        /// Order matters here. The DPI measurement needs the form's Graphics, InitializeComponent
        /// must create the controls before they are used, and the cache is loaded before the combo
        /// box is filled, because OnTrackingToolChanged can run as soon as the combo box gets items
        /// and it reads m_trackingParamsCache.
        /// </summary>
        public CDlgHyperlinkEditor(IEditorParams startupParams, string strUrl, string strText, string strTooltip, Uri uriHelp)
        {
            Ensure.ParamNotNull(startupParams, "startupParams");
            Ensure.ParamNotNull(uriHelp, "uriHelp");

            m_startupParams = startupParams;
            // The Graphics is used only to read the screen scale for the base height, and it is
            // disposed right after.
            Graphics graphics = this.CreateGraphics();
            DPIScaleCalculator objSc = new DPIScaleCalculator(graphics);
            m_nInitialDialogHeight = objSc.CalcY(m_nInitialDialogHeight);
            graphics.Dispose();

            InitializeComponent();
            // The URL is shown as given, so its encoded query values keep their meaning.
            Url = strUrl;
            HypelinkText = strText;
            Tooltip = strTooltip;
            
            // The title depends only on whether a URL was passed, so editing an existing link
            // shows the edit title.
            Text = string.IsNullOrEmpty(strUrl) ? Properties.Resources.IDS_INSERT_LINK : Properties.Resources.IDS_EDIT_LINK;

            // The Learn more link in the tracking panel opens the help address that the caller
            // passed in.
            this.m_ctrlLabelLearnMore.LinkClicked += (s,a) => HyperlinkNavigator.TryOpen(uriHelp.ToString());

            m_wndBtnRemoveLink.Visible = !string.IsNullOrEmpty(strUrl);

            // The field initializer already holds an empty cache, so the cache is never null even
            // if loading fails.
            LoadTrackingToolsCache();
            LoadTrackingTools();

            // if user opens hyperlink dialog and there is some Url in Editor, email tracking params have to be loaded and displayed
            if (!string.IsNullOrEmpty(strUrl))
            {
                m_bShowTrackingParam = true;
            }

            // Enter in a single-line box runs OnOkButtonClick, including its validation.
            AcceptButton = m_wndButtonOK;
        }

        /// <summary>
        /// Loads tracking tools caches, every new instance of cache is stored under TrackingCachePath. If prev cache don't exist, new cache is created. 
        /// </summary>
        private void LoadTrackingToolsCache()
        {
            // Any failure while reading the stored cache, whether a missing or unreadable file,
            // leaves a fresh empty cache, so the dialog still opens.
            try
            {
                var trackingCacheLoader = new SettingsLoaderT<TrackingParamsCache>();
                m_trackingParamsCache = trackingCacheLoader.Load(TrackingCachePathRel, false);
            }
            catch
            {
                // if error is thrown during loading stored trackingParamsCache, new instance will be created
                m_trackingParamsCache = new TrackingParamsCache();
            }
        }

        /// <summary>
        /// LoadTrackingToolsCache and StoreParamsIntoCache both use this relative path, so values
        /// stored on OK are offered the next time the dialog opens.
        /// </summary>
        private const string TrackingCachePathRel = "CalneLia\\SignatureEditor\\EmailTrackingParamsCache.xml";

        /// <summary>
        /// Loads names of available tracking tools into combobox.
        /// </summary>
        private void LoadTrackingTools()
        {

            // when new tracking tool is created to include in label settings form, it is enough to add 
            // new instance of tracking tool class like [ m_listTrackingTools.Add(trackingToolIdntity)]
            List<IMailTrackingTool> listTrackingTools = new List<IMailTrackingTool>
                                                        {
                                                            new MailTrackingToolGoogle(),
                                                            new MailTrackingToolWoopra(),
                                                            new MailTrackingToolPiwik()
                                                        };
            // set list of identities to combobox: combobox will render each item by its Name
            m_wndComboBoxMailTrackingTool.DataSource = listTrackingTools;
            // Without this handler the combo box would show each item's ToString. Items keep the
            // list order Google, Woopra, Piwik, and SetMailTracking relies on that order.
            m_wndComboBoxMailTrackingTool.Format += (sender, e) => e.Value = ((IMailTrackingTool)e.ListItem).Name;
        }
        #endregion Constructors and Destructors
        
        #region Dialog eventhandlers
        
        private void OnFormLoad(Object sender, EventArgs e)
        {
            m_wndHyperlinkTextEditBox.Text = this.HypelinkText;
            m_wndHyperlinkUrlEditBox.Text = this.Url;
            m_wndHyperlinkTooltipEditBox.Text = this.Tooltip;
            SetMailTracking();
            m_wndHyperlinkUrlEditBox.Select(m_wndHyperlinkUrlEditBox.Text.Length,0);
            ActiveControl = m_wndHyperlinkUrlEditBox;

            UpdateControlsState();
        }

        private void SetMailTracking()
        {
            int nParamStart = this.m_wndHyperlinkUrlEditBox.Text.IndexOf('?');
            if (-1 == nParamStart) // if existing url do not contain params, select "none" in combobox
            {
                this.m_wndComboBoxMailTrackingTool.SelectedIndex = 0;
                return;
            }
            
            var strNames = HttpUtility.ParseQueryString(this.m_wndHyperlinkUrlEditBox.Text.Substring(nParamStart+1)).AllKeys;
            for (int i = 0; i < strNames.Length; ++i)
            {
                var urlParamName = strNames[i];
                // select tracking tool if it has param with this name
                foreach (IMailTrackingTool trackingTool in this.m_wndComboBoxMailTrackingTool.Items)
                {
                    if (trackingTool.ParamNames.Any(x => string.Compare(x.Name, urlParamName, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        this.m_wndComboBoxMailTrackingTool.SelectedItem = trackingTool;
                        return;
                    }
                }
            }
            
            this.m_wndComboBoxMailTrackingTool.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets visibility of MailTracking control, and shows/hides it.
        /// </summary>
        private void UpdateControlsState()
        {
            // The link text always names the action that the next click performs.
            this.m_wndPanelMailTracking.Visible = this.m_bShowTrackingParam;
            this.m_wndLinkShowTrackingParams.Text = this.m_bShowTrackingParam 
                                                    ? Properties.Resources.IDS_HIDE_TRACKING_PARAMS
                                                    : Properties.Resources.IDS_SHOW_TRACKING_PARAMS;

            // Sets the outer Height, not ClientSize. For example, with a base of 250 and a panel
            // 248 high, the expanded dialog is 498 and the collapsed one is 250.
            int nNewHeight = this.m_nInitialDialogHeight;
            if (this.m_wndPanelMailTracking.Visible)
            {
                nNewHeight += this.m_wndPanelMailTracking.Height;
            }
            this.Height = nNewHeight;
        }

        /// <summary>
        /// Validates input, stores results and url params into m_trackingParamsCache.
        /// </summary>
        private void OnOkButtonClick(Object sender, EventArgs e)
        {
            //default value
            DialogResult = DialogResult.None;

            // DialogResult is reset to None first, so each early return below keeps the modal
            // dialog open for correction.
            if (string.IsNullOrEmpty(m_wndHyperlinkTextEditBox.Text) && string.IsNullOrEmpty(m_wndHyperlinkUrlEditBox.Text))
            {
                MessageBox.Show(this, @"Please enter either display name or URL for the hyperlink.", this.m_startupParams.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrEmpty(m_wndHyperlinkUrlEditBox.Text))
            {
                MessageBox.Show(this, @"You didn't specify any URL address.", this.m_startupParams.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Uri uri = null;
            // The null check covers a TryCreate that returns no Uri even though it succeeded.
            if (!Uri.TryCreate(m_wndHyperlinkUrlEditBox.Text, UriKind.Absolute, out uri) || null == uri)
            {
                // Url is not absolute: lets have a try with global http:// prefix.
                try
                {
                    m_wndHyperlinkUrlEditBox.Text = "http://" + m_wndHyperlinkUrlEditBox.Text;
                    uri = new Uri(m_wndHyperlinkUrlEditBox.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, string.Format("Specified URL is not valid. Please enter valid URL.\n\n{0}", ex.Message), this.m_startupParams.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            HypelinkText = m_wndHyperlinkTextEditBox.Text;
            // Url takes the box text exactly as typed or prefixed, not the parsed Uri's normalized
            // form.
            Url = m_wndHyperlinkUrlEditBox.Text;

            Tooltip = m_wndHyperlinkTooltipEditBox.Text;

            if (string.IsNullOrEmpty(HypelinkText) && this.DisplayTextEnabled)
                HypelinkText = Url;

            // The cache is written before the dialog result is set, so only accepted links add
            // values to the cache.
            StoreParamsIntoCache();

            DialogResult = DialogResult.OK;
            // and destroy the window (we created it modal so destroy must be called by hand
            Close();
        }

        /// <summary>
        /// Stores params into EmailTrackingParamsCache
        /// </summary>
        private void StoreParamsIntoCache()
        {
            // With no '?' nothing is parsed and the cache file is not rewritten.
            int nParamStart = this.m_wndHyperlinkUrlEditBox.Text.IndexOf('?');
            if (-1 == nParamStart)
            {
                //no params
                return;
            }
            
            //param is not empty, store it
            NameValueCollection obParams = HttpUtility.ParseQueryString(this.m_wndHyperlinkUrlEditBox.Text.Substring(nParamStart + 1));
            // ParseQueryString decodes the values, so the cache holds "x y" for a URL containing
            // "x%20y".
            var strNames = obParams.AllKeys;
            for (int i = 0; i < strNames.Length; ++i)
            {
                var urlParamName = strNames[i];

                // For each key, tools are visited in list order and the value goes to the first
                // tool that lists the key, matched in exact case. GetTrackingToolCache is called
                // for every tool visited, including tools that do not match.
                foreach (IMailTrackingTool trackingTool in this.m_wndComboBoxMailTrackingTool.Items)
                {
                    TrackingToolParams toolParams = this.m_trackingParamsCache.GetTrackingToolCache(trackingTool.Name);
                    if (trackingTool.ParamNames.Exists(x => x.Name == urlParamName))
                    {
                        toolParams.AddParam(urlParamName, obParams[urlParamName]);
                        break;
                    }
                }
            }

            //store cache into file
            SettingsLoaderT<TrackingParamsCache> trackingCacheLoader = new SettingsLoaderT<TrackingParamsCache>();
            // The whole cache is written back, including entries for tools that are not selected.
            trackingCacheLoader.Store(TrackingCachePathRel, this.m_trackingParamsCache);
        }

        /// <summary>
        /// If selected tracking tool is changed, controls for input of parameters have to be changed.
        /// </summary>
        private void OnTrackingToolChanged(object sender, EventArgs e)
        {
            try
            {
                IMailTrackingTool trackingTool = this.m_wndComboBoxMailTrackingTool.SelectedItem as IMailTrackingTool;
                if (trackingTool == null)
                    return;

                // create list of previously filled params values
                Dictionary<EnumMailTrackingParam, string> dictFilledParams = new Dictionary<EnumMailTrackingParam, string>();
                // Snapshots the current values by parameter type so that a parameter shared by the
                // old and new tool keeps its value. Blanking each editor goes through
                // OnTextBoxParamTextChanged, which removes that parameter from the URL, so the old
                // tool's parameters leave the link.
                foreach (CtrlUrlParamEditor paramEditor in this.m_wndPanelParams.Controls.OfType<CtrlUrlParamEditor>())
                {
                    dictFilledParams[paramEditor.ParamType] = paramEditor.ParamValue;

                    //update edited value to url in EditBox
                    paramEditor.ParamValue = string.Empty;
                }

                // clear panel with params, and dispose the editors it held
                List<Control> listOldEditors = this.m_wndPanelParams.Controls.Cast<Control>().ToList();
                this.m_wndPanelParams.Controls.Clear();
                listOldEditors.ForEach(x => x.Dispose());
                
                // Create param editor for each param
                TrackingToolParams toolParams = this.m_trackingParamsCache.GetTrackingToolCache(trackingTool.Name);
                int nTop = 0;
                foreach (MailTrackingParam paramPresenter in trackingTool.ParamNames)
                {
                    // Each editor gets the values cached for its parameter name. Its Name is set
                    // to the parameter name, and the URL handlers use that Name as the query key.
                    CtrlUrlParamEditor editor = new CtrlUrlParamEditor(paramPresenter, toolParams.GetParams(paramPresenter.Name).Values)
                    {
                        Location = new Point(0, nTop),
                        Name = paramPresenter.Name,
                        Width = this.m_wndPanelParams.Width
                    };

                    // The handler is attached before a carried-over value is assigned below, so
                    // that assignment can write the value into the URL.
                    editor.OnParamValueChanged += OnTextBoxParamTextChanged;
                    this.m_wndPanelParams.Controls.Add(editor);

                    // update param value
                    if(dictFilledParams.ContainsKey(editor.ParamType))
                    {
                        editor.ParamValue = dictFilledParams[editor.ParamType];
                    }

                    // Editors are stacked from the top of the panel, each placed below the
                    // previous one by its height.
                    nTop += editor.Height;
                }

                // We have to clear controls prepared by end user to avoid inconsistencies between url and controls.
                ClearTrackingParamsControls();

                // After param editors are created and configured, params from Url can be loaded.
                LoadParamsFromUrl();
            }
            catch (Exception)
            {
	            // simply ignore every exception here
            }
        }

        /// <summary>
        /// Clear values in parameters editation areas.
        /// </summary>
        private void ClearTrackingParamsControls()
        {
            // The handler is detached while blanking, so clearing the editors leaves the URL text
            // unchanged.
            foreach (CtrlUrlParamEditor paramEditor in this.m_wndPanelParams.Controls.OfType<CtrlUrlParamEditor>())
            {
                paramEditor.OnParamValueChanged -= OnTextBoxParamTextChanged;
                paramEditor.ParamValue = String.Empty;
                paramEditor.OnParamValueChanged += OnTextBoxParamTextChanged;

            }
        }

        /// <summary>
        /// When param value is changed, url has to be parsed and edited: if user didn't enter data, his from Url is removed, otherwise will be changed.
        /// </summary>
        private void OnTextBoxParamTextChanged(object sender, EventArgs e)
        {
            // Rewrites the URL from one editor's value. An empty value removes the key, and any
            // other value adds or replaces it.
            try
            {
                CtrlUrlParamEditor paramEditor = sender as CtrlUrlParamEditor;
                IMailTrackingTool curSelectedTrackingTool = this.m_wndComboBoxMailTrackingTool.SelectedItem as IMailTrackingTool;

                // Since we got this event, user is trying to edit value(s) in tracking param control. If there is nothing to edit, app have not to continue.
                if (paramEditor == null || curSelectedTrackingTool == null)
                    return;

                // OnUrlTextChanged is detached during the rewrite, because it would clear and
                // reload every editor on each keystroke the user types in a parameter box.
                this.m_wndHyperlinkUrlEditBox.TextChanged -= OnUrlTextChanged;
                if (string.IsNullOrEmpty(paramEditor.ParamValue))
                    RemoveUrlParam(paramEditor.Name, paramEditor.ParamValue);
                else
                    UpdateUrlParam(paramEditor.Name, paramEditor.ParamValue);
                this.m_wndHyperlinkUrlEditBox.TextChanged += OnUrlTextChanged;
            }
            catch (Exception)
            {
                // simply ignore every exception here
            }
        }

        /// <summary>
        /// Remove text in url referencing to param with given name.
        /// </summary>
        /// <param name="strParamName">Paremeter name.</param>
        /// <param name="strValue">Link value to be updated.</param>
        private void RemoveUrlParam(string strParamName, string strValue)
        {
            string strUrl = m_wndHyperlinkUrlEditBox.Text;
            // Create regex for replacing part of document.
            var rg = new Regex(@"(&)?" + strParamName + "=(?(1)[^$&]*|.*?($|&))", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.Compiled);
            Match mReplace = rg.Match(strUrl);

            if (!mReplace.Success)
                return;

            m_wndHyperlinkUrlEditBox.Text = m_wndHyperlinkUrlEditBox.Text.Remove(mReplace.Index, mReplace.Length).TrimEnd('?');
        }

        /// <summary>
        /// Update text in url referencing to param with given name, and value.
        /// </summary>
        /// <param name="strParamName">Paremeter name.</param>
        /// <param name="strValue">Link value to be updated.</param>
        private void UpdateUrlParam(string strParamName, string strValue)
        {
            string strUrl = m_wndHyperlinkUrlEditBox.Text;
            // Create regex for replacing part of document.
            var rg = new Regex(strParamName + "=[^$&]*", RegexOptions.Compiled);

            // We will create a new url for replacing a part of a link.
            string strNewValue = strParamName + "=" + Uri.EscapeDataString(strValue);

            // Search for start of a parameter in input url
            Match mReplace = rg.Match(strUrl);
            if (mReplace.Success)
            {
                // if we found make a replacement
                m_wndHyperlinkUrlEditBox.Text = m_wndHyperlinkUrlEditBox.Text.Replace(mReplace.Value, strNewValue);
                // Parameter is updated, process has to be stopped.
                return;
            }

            //insert param into url
            if (strUrl.Contains('?'))
            {
                strNewValue = strNewValue.Insert(0, "&");
            }
            else // if not insert new param
            {
                strNewValue = strNewValue.Insert(0, "?");
            }
            //add string to url
            m_wndHyperlinkUrlEditBox.Text += strNewValue;
        }

        /// <summary>
        /// If Url is changed, Tracking params have to be load from new Url and in case that Url param is incorrect, param have to be cleared.
        /// </summary>
        private void OnUrlTextChanged(object sender, EventArgs e)
        {
            // This runs on every edit of the URL box, including programmatic ones in OnFormLoad
            // and OnOkButtonClick. The editors are blanked first so that keys removed from the URL
            // also disappear from the editors.
            try
            {
                ClearTrackingParamsControls();
                LoadParamsFromUrl();
            }
            catch (Exception)
            {
                // simply ignore every exception here
            }
        }

        /// <summary>
        /// Fills only the selected tool's editors, matching URL keys to parameter names in exact
        /// case. Editors whose key is absent stay as the caller left them. For a repeated key, the
        /// NameValueCollection indexer joins the values with commas, so "?a=1&amp;a=2" shows "1,2".
        /// </summary>
        private void LoadParamsFromUrl()
        {
            int nParamStart = this.m_wndHyperlinkUrlEditBox.Text.IndexOf('?');
            IMailTrackingTool curSelectedTrackingTool = this.m_wndComboBoxMailTrackingTool.SelectedItem as IMailTrackingTool;
            if (-1 == nParamStart || curSelectedTrackingTool == null)
            {
                //no params
                return;
            }

            // We have to search for possible parameter with values.
            NameValueCollection obParams = HttpUtility.ParseQueryString(this.m_wndHyperlinkUrlEditBox.Text.Substring(nParamStart + 1));

            // We are adjusting the names of parameter from url. Useless parameters are droped here.
            var namesToUpdate = obParams.AllKeys;
            foreach (var urlParamName in namesToUpdate)
            {
                // search for param from Url in MailTracking parameters.
                MailTrackingParam foundParam = curSelectedTrackingTool.ParamNames.FirstOrDefault(x => x.Name == urlParamName);

                if (foundParam != null)
                {
                    var paramControl = this.m_wndPanelParams.Controls.OfType<CtrlUrlParamEditor>().FirstOrDefault(x => x.Name.Equals(foundParam.Name));
                    if (paramControl != null)
                    {
                        // The handler is detached so that showing a value read from the URL does
                        // not write it back into the URL.
                        paramControl.OnParamValueChanged -= OnTextBoxParamTextChanged;
                        paramControl.ParamValue = obParams[urlParamName];
                        paramControl.OnParamValueChanged += OnTextBoxParamTextChanged;
                    }
                }
            }

        }

        /// <summary>
        /// When 'Show tracking param' is clicked, tracking params have to be loaded, and displayed.
        /// </summary>
        private void OnShowTrackingParams(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Toggling only shows or hides the panel and resizes the form. The URL and the
                // editor values are left untouched.
                this.m_bShowTrackingParam = !this.m_bShowTrackingParam;
                this.UpdateControlsState();
            }
            catch (Exception)
            {
            	// simply ignore every exception here
            }
        }
        #endregion Dialog eventhandlers

        #region User interface

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_wndButtonOK;
        private System.Windows.Forms.Button m_wndButtonCancel;
        private System.Windows.Forms.TextBox m_wndHyperlinkTextEditBox;
        private System.Windows.Forms.TextBox m_wndHyperlinkUrlEditBox;
        private System.Windows.Forms.Label wndHyperlikUrlLabel;
        private System.Windows.Forms.TextBox m_wndHyperlinkTooltipEditBox;
        private System.Windows.Forms.Label wndHyperlinkTextLabel;
        private System.Windows.Forms.Label wndHyperlinkTooltipLabel;
        private System.Windows.Forms.Button m_wndBtnRemoveLink;
        private System.Windows.Forms.LinkLabel m_wndLinkShowTrackingParams;
        private System.Windows.Forms.Panel m_wndPanelMailTracking;
        private System.Windows.Forms.LinkLabel m_ctrlLabelLearnMore;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox m_wndComboBoxMailTrackingTool;
        private System.Windows.Forms.Panel m_wndPanelParams;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Child controls, including the parameter editors created at run time, are disposed
            // through base.Dispose together with the form.
            if( disposing )
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Wires the handlers that the logic above depends on. These are OK to OnOkButtonClick, URL
        /// TextChanged to OnUrlTextChanged, combo SelectedIndexChanged to OnTrackingToolChanged,
        /// and the show link to OnShowTrackingParams. The OK button has no DialogResult, so closing
        /// on OK is left to OnOkButtonClick. The tracking panel starts hidden until
        /// UpdateControlsState runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.wndHyperlinkTextLabel = new System.Windows.Forms.Label();
            this.wndHyperlinkTooltipLabel = new System.Windows.Forms.Label();
            this.m_wndButtonOK = new System.Windows.Forms.Button();
            this.m_wndButtonCancel = new System.Windows.Forms.Button();
            this.m_wndHyperlinkTextEditBox = new System.Windows.Forms.TextBox();
            this.m_wndHyperlinkUrlEditBox = new System.Windows.Forms.TextBox();
            this.wndHyperlikUrlLabel = new System.Windows.Forms.Label();
            this.m_wndHyperlinkTooltipEditBox = new System.Windows.Forms.TextBox();
            this.m_wndBtnRemoveLink = new System.Windows.Forms.Button();
            this.m_wndLinkShowTrackingParams = new System.Windows.Forms.LinkLabel();
            this.m_wndPanelMailTracking = new System.Windows.Forms.Panel();
            this.m_wndPanelParams = new System.Windows.Forms.Panel();
            this.m_ctrlLabelLearnMore = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_wndComboBoxMailTrackingTool = new System.Windows.Forms.ComboBox();
            this.m_wndPanelMailTracking.SuspendLayout();
            this.SuspendLayout();
            // 
            // wndHyperlinkTextLabel
            // 
            this.wndHyperlinkTextLabel.AutoSize = true;
            this.wndHyperlinkTextLabel.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.wndHyperlinkTextLabel.Location = new System.Drawing.Point(14, 14);
            this.wndHyperlinkTextLabel.Name = "wndHyperlinkTextLabel";
            this.wndHyperlinkTextLabel.Size = new System.Drawing.Size(70, 15);
            this.wndHyperlinkTextLabel.TabIndex = 1;
            this.wndHyperlinkTextLabel.Text = "Display text:";
            // 
            // wndHyperlinkTooltipLabel
            // 
            this.wndHyperlinkTooltipLabel.AutoSize = true;
            this.wndHyperlinkTooltipLabel.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.wndHyperlinkTooltipLabel.Location = new System.Drawing.Point(14, 109);
            this.wndHyperlinkTooltipLabel.Name = "wndHyperlinkTooltipLabel";
            this.wndHyperlinkTooltipLabel.Size = new System.Drawing.Size(69, 15);
            this.wndHyperlinkTooltipLabel.TabIndex = 5;
            this.wndHyperlinkTooltipLabel.Text = "Tooltip text:";
            // 
            // m_wndButtonOK
            // 
            this.m_wndButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndButtonOK.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndButtonOK.Location = new System.Drawing.Point(297, 424);
            this.m_wndButtonOK.Name = "m_wndButtonOK";
            this.m_wndButtonOK.Size = new System.Drawing.Size(87, 27);
            this.m_wndButtonOK.TabIndex = 11;
            this.m_wndButtonOK.Text = "OK";
            this.m_wndButtonOK.UseVisualStyleBackColor = true;
            this.m_wndButtonOK.Click += new System.EventHandler(this.OnOkButtonClick);
            // 
            // m_wndButtonCancel
            // 
            this.m_wndButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndButtonCancel.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndButtonCancel.Location = new System.Drawing.Point(392, 424);
            this.m_wndButtonCancel.Name = "m_wndButtonCancel";
            this.m_wndButtonCancel.Size = new System.Drawing.Size(87, 27);
            this.m_wndButtonCancel.TabIndex = 12;
            this.m_wndButtonCancel.Text = "Cancel";
            this.m_wndButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_wndHyperlinkTextEditBox
            // 
            this.m_wndHyperlinkTextEditBox.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndHyperlinkTextEditBox.Location = new System.Drawing.Point(105, 11);
            this.m_wndHyperlinkTextEditBox.Name = "m_wndHyperlinkTextEditBox";
            this.m_wndHyperlinkTextEditBox.Size = new System.Drawing.Size(370, 23);
            this.m_wndHyperlinkTextEditBox.TabIndex = 2;
            // 
            // m_wndHyperlinkUrlEditBox
            // 
            this.m_wndHyperlinkUrlEditBox.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndHyperlinkUrlEditBox.Location = new System.Drawing.Point(105, 41);
            this.m_wndHyperlinkUrlEditBox.Multiline = true;
            this.m_wndHyperlinkUrlEditBox.Name = "m_wndHyperlinkUrlEditBox";
            this.m_wndHyperlinkUrlEditBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_wndHyperlinkUrlEditBox.Size = new System.Drawing.Size(370, 57);
            this.m_wndHyperlinkUrlEditBox.TabIndex = 4;
            this.m_wndHyperlinkUrlEditBox.Text = "http://";
            this.m_wndHyperlinkUrlEditBox.TextChanged += new System.EventHandler(this.OnUrlTextChanged);
            // 
            // wndHyperlikUrlLabel
            // 
            this.wndHyperlikUrlLabel.AutoSize = true;
            this.wndHyperlikUrlLabel.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.wndHyperlikUrlLabel.Location = new System.Drawing.Point(14, 44);
            this.wndHyperlikUrlLabel.Name = "wndHyperlikUrlLabel";
            this.wndHyperlikUrlLabel.Size = new System.Drawing.Size(74, 15);
            this.wndHyperlikUrlLabel.TabIndex = 3;
            this.wndHyperlikUrlLabel.Text = "URL address:";
            // 
            // m_wndHyperlinkTooltipEditBox
            // 
            this.m_wndHyperlinkTooltipEditBox.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndHyperlinkTooltipEditBox.Location = new System.Drawing.Point(105, 105);
            this.m_wndHyperlinkTooltipEditBox.Name = "m_wndHyperlinkTooltipEditBox";
            this.m_wndHyperlinkTooltipEditBox.Size = new System.Drawing.Size(370, 23);
            this.m_wndHyperlinkTooltipEditBox.TabIndex = 6;
            // 
            // m_wndBtnRemoveLink
            // 
            this.m_wndBtnRemoveLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_wndBtnRemoveLink.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.m_wndBtnRemoveLink.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndBtnRemoveLink.Location = new System.Drawing.Point(17, 424);
            this.m_wndBtnRemoveLink.Name = "m_wndBtnRemoveLink";
            this.m_wndBtnRemoveLink.Size = new System.Drawing.Size(87, 27);
            this.m_wndBtnRemoveLink.TabIndex = 10;
            this.m_wndBtnRemoveLink.Text = "Remove link";
            this.m_wndBtnRemoveLink.UseVisualStyleBackColor = true;
            // 
            // m_wndLinkShowTrackingParams
            // 
            this.m_wndLinkShowTrackingParams.ActiveLinkColor = System.Drawing.Color.Black;
            this.m_wndLinkShowTrackingParams.AutoSize = true;
            this.m_wndLinkShowTrackingParams.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndLinkShowTrackingParams.LinkColor = System.Drawing.Color.Black;
            this.m_wndLinkShowTrackingParams.Location = new System.Drawing.Point(14, 142);
            this.m_wndLinkShowTrackingParams.Name = "m_wndLinkShowTrackingParams";
            this.m_wndLinkShowTrackingParams.Size = new System.Drawing.Size(176, 15);
            this.m_wndLinkShowTrackingParams.TabIndex = 7;
            this.m_wndLinkShowTrackingParams.TabStop = true;
            this.m_wndLinkShowTrackingParams.Text = "Show email tracking parameters";
            this.m_wndLinkShowTrackingParams.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnShowTrackingParams);
            // 
            // m_wndPanelMailTracking
            // 
            this.m_wndPanelMailTracking.Controls.Add(this.m_wndPanelParams);
            this.m_wndPanelMailTracking.Controls.Add(this.m_ctrlLabelLearnMore);
            this.m_wndPanelMailTracking.Controls.Add(this.label2);
            this.m_wndPanelMailTracking.Controls.Add(this.m_wndComboBoxMailTrackingTool);
            this.m_wndPanelMailTracking.Location = new System.Drawing.Point(17, 165);
            this.m_wndPanelMailTracking.Name = "m_wndPanelMailTracking";
            this.m_wndPanelMailTracking.Size = new System.Drawing.Size(458, 248);
            this.m_wndPanelMailTracking.TabIndex = 8;
            this.m_wndPanelMailTracking.Visible = false;
            // 
            // m_wndPanelParams
            // 
            this.m_wndPanelParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndPanelParams.Location = new System.Drawing.Point(0, 87);
            this.m_wndPanelParams.Name = "m_wndPanelParams";
            this.m_wndPanelParams.Size = new System.Drawing.Size(458, 158);
            this.m_wndPanelParams.TabIndex = 3;
            // 
            // m_ctrlLabelLearnMore
            // 
            this.m_ctrlLabelLearnMore.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_ctrlLabelLearnMore.LinkArea = new System.Windows.Forms.LinkArea(129, 140);
            this.m_ctrlLabelLearnMore.Location = new System.Drawing.Point(3, 7);
            this.m_ctrlLabelLearnMore.Name = "m_ctrlLabelLearnMore";
            this.m_ctrlLabelLearnMore.Size = new System.Drawing.Size(451, 45);
            this.m_ctrlLabelLearnMore.TabIndex = 0;
            this.m_ctrlLabelLearnMore.TabStop = true;
            this.m_ctrlLabelLearnMore.Text = "If the link points to your site, you can add tracking parameters to measure and ana" +
    "lyze the web traffic coming from your emails. Learn more.";
            this.m_ctrlLabelLearnMore.UseCompatibleTextRendering = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.label2.Location = new System.Drawing.Point(3, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tracking tool:";
            // 
            // m_wndComboBoxMailTrackingTool
            // 
            this.m_wndComboBoxMailTrackingTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_wndComboBoxMailTrackingTool.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndComboBoxMailTrackingTool.FormattingEnabled = true;
            this.m_wndComboBoxMailTrackingTool.Location = new System.Drawing.Point(122, 55);
            this.m_wndComboBoxMailTrackingTool.Name = "m_wndComboBoxMailTrackingTool";
            this.m_wndComboBoxMailTrackingTool.Size = new System.Drawing.Size(140, 23);
            this.m_wndComboBoxMailTrackingTool.TabIndex = 2;
            this.m_wndComboBoxMailTrackingTool.SelectedIndexChanged += new System.EventHandler(this.OnTrackingToolChanged);
            // 
            // CDlgHyperlinkEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(493, 465);
            this.Controls.Add(this.m_wndPanelMailTracking);
            this.Controls.Add(this.m_wndLinkShowTrackingParams);
            this.Controls.Add(this.m_wndBtnRemoveLink);
            this.Controls.Add(this.m_wndHyperlinkTooltipEditBox);
            this.Controls.Add(this.wndHyperlinkTooltipLabel);
            this.Controls.Add(this.m_wndHyperlinkUrlEditBox);
            this.Controls.Add(this.wndHyperlikUrlLabel);
            this.Controls.Add(this.m_wndHyperlinkTextEditBox);
            this.Controls.Add(this.wndHyperlinkTextLabel);
            this.Controls.Add(this.m_wndButtonCancel);
            this.Controls.Add(this.m_wndButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDlgHyperlinkEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert link";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.m_wndPanelMailTracking.ResumeLayout(false);
            this.m_wndPanelMailTracking.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion User Interface
    }
}
