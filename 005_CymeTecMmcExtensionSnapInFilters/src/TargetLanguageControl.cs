/*
 * Shows a fixed list of languages and regional variants in a drop-down, sorted by name, together
 * with three check boxes, and lets the hosting code load values into them and listen for changes.
 * The list is built once per process in the static constructor, and every instance uses that one
 * list as its combo box's data source. SetData joins a language string and a locale string with a
 * bar to form the key it selects. It turns each flag string into a check state by testing for "1".
 * AddEventHandlers subscribes the caller's handlers to the four controls, so calling it after the
 * first SetData keeps that initial load from raising them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    /// <summary>
    /// The host reads the user's choices straight from the public check boxes and combo box, since
    /// the class offers no getters of its own.
    /// </summary>
    public class TargetLanguageControl : CymeTec.Mmc.ExtensionSnapIn.Filters.TargetControl
    {
        #region [Variables]

        /// <summary>
        /// Container for designer-managed components; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;
        private Label label1;
        private Label label3;
        /// <summary>
        /// Public so the host can read Checked after the user edits it; SetData turns it on only
        /// for the exact string "1".
        /// </summary>
        public CheckBox chkUser;
        /// <summary>
        /// Public so the host can read Checked; SetData sets it from the system argument in the
        /// same way as chkUser.
        /// </summary>
        public CheckBox chkSystem;
        /// <summary>
        /// Public so the host can read Checked; SetData sets it from the native argument in the
        /// same way as chkUser.
        /// </summary>
        public CheckBox chkNative;
        /// <summary>
        /// Public combo bound to s_languages: SelectedValue is the bar-joined key string and the
        /// shown text is the name.
        /// </summary>
        public ComboBox ddlLanguages;

        /// <summary>
        /// Key is "language|locale" text in the same form SetData builds, and Value is the display
        /// name. Being static, every instance binds to this one list object, so combo boxes bound
        /// to it under the same BindingContext share one current position.
        /// </summary>
        private static List<KeyValuePair<String, String>> s_languages;

        #endregion

        #region [Constructors]

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, so the list
        /// is filled and sorted a single time per process.
        /// </summary>
        static TargetLanguageControl()
        {
            #region Language and Locale
            s_languages = new List<KeyValuePair<String, String>>();

            s_languages.Clear();

            // Entries can be added in any order because the Sort at the end reorders them by name.
            // A new entry's key must match, character for character, the language|locale text that
            // SetData will build.
            s_languages.Add(new KeyValuePair<String, String>("1|0", "Arabic"));
            s_languages.Add(new KeyValuePair<String, String>("4|0", "Chinese"));
            s_languages.Add(new KeyValuePair<String, String>("7|0", "German"));
            s_languages.Add(new KeyValuePair<String, String>("9|0", "English"));
            s_languages.Add(new KeyValuePair<String, String>("10|0", "Spanish"));
            s_languages.Add(new KeyValuePair<String, String>("12|0", "French"));
            s_languages.Add(new KeyValuePair<String, String>("16|0", "Italian"));
            s_languages.Add(new KeyValuePair<String, String>("18|0", "Korean"));
            s_languages.Add(new KeyValuePair<String, String>("19|0", "Dutch"));
            s_languages.Add(new KeyValuePair<String, String>("20|0", "Norwegian"));
            s_languages.Add(new KeyValuePair<String, String>("22|0", "Portuguese"));
            // Keys are not unique. "26|0" appears here three times, and "26|1" twice further
            // down. Selecting by key therefore cannot tell
            // these entries apart, and which name is shown depends on where each one ends up in
            // the sorted list.
            s_languages.Add(new KeyValuePair<String, String>("26|0", "Bosnian"));
            s_languages.Add(new KeyValuePair<String, String>("26|0", "Croatian"));
            s_languages.Add(new KeyValuePair<String, String>("26|0", "Serbian"));
            s_languages.Add(new KeyValuePair<String, String>("29|0", "Swedish"));
            s_languages.Add(new KeyValuePair<String, String>("32|0", "Urdu"));
            s_languages.Add(new KeyValuePair<String, String>("39|0", "Lithuanian"));
            s_languages.Add(new KeyValuePair<String, String>("44|0", "Azeri"));
            s_languages.Add(new KeyValuePair<String, String>("67|0", "Uzbek"));
            s_languages.Add(new KeyValuePair<String, String>("59|0", "Sami"));
            s_languages.Add(new KeyValuePair<String, String>("107|0", "Quechua"));
            s_languages.Add(new KeyValuePair<String, String>("62|0", "Malay"));

            s_languages.Add(new KeyValuePair<String, String>("34|1", "Ukrainian"));
            s_languages.Add(new KeyValuePair<String, String>("42|1", "Vietnamese"));
            s_languages.Add(new KeyValuePair<String, String>("82|1", "Welsh"));
            s_languages.Add(new KeyValuePair<String, String>("26|1", "Yugoslavian"));
            s_languages.Add(new KeyValuePair<String, String>("74|1", "Telugu"));
            s_languages.Add(new KeyValuePair<String, String>("68|1", "Tatar"));
            s_languages.Add(new KeyValuePair<String, String>("30|1", "Thai"));
            s_languages.Add(new KeyValuePair<String, String>("31|1", "Turkish"));
            s_languages.Add(new KeyValuePair<String, String>("90|1", "Syriac"));
            s_languages.Add(new KeyValuePair<String, String>("65|1", "Swahili"));
            s_languages.Add(new KeyValuePair<String, String>("73|1", "Tamil"));
            s_languages.Add(new KeyValuePair<String, String>("27|1", "Slovak"));
            s_languages.Add(new KeyValuePair<String, String>("36|1", "Slovenian"));
            s_languages.Add(new KeyValuePair<String, String>("79|1", "Sanskrit"));
            s_languages.Add(new KeyValuePair<String, String>("50|1", "Setswana/Tswana"));
            s_languages.Add(new KeyValuePair<String, String>("25|1", "Russian"));
            s_languages.Add(new KeyValuePair<String, String>("21|1", "Polish"));
            s_languages.Add(new KeyValuePair<String, String>("70|1", "Punjabi"));
            s_languages.Add(new KeyValuePair<String, String>("24|1", "Romanian"));
            s_languages.Add(new KeyValuePair<String, String>("76|1", "Malayalam"));
            s_languages.Add(new KeyValuePair<String, String>("58|1", "Maltese"));
            s_languages.Add(new KeyValuePair<String, String>("78|1", "Marathi"));
            s_languages.Add(new KeyValuePair<String, String>("80|1", "Mongolian"));
            s_languages.Add(new KeyValuePair<String, String>("129|1", "Maori"));
            s_languages.Add(new KeyValuePair<String, String>("47|1", "Macedonian"));
            s_languages.Add(new KeyValuePair<String, String>("38|1", "Latvian"));
            s_languages.Add(new KeyValuePair<String, String>("64|1", "Kyrgyz"));
            s_languages.Add(new KeyValuePair<String, String>("63|1", "Kazak"));
            s_languages.Add(new KeyValuePair<String, String>("75|1", "Kannada"));
            s_languages.Add(new KeyValuePair<String, String>("87|1", "Konkani"));
            s_languages.Add(new KeyValuePair<String, String>("17|1", "Japanese"));
            s_languages.Add(new KeyValuePair<String, String>("52|1", "isiXhosa/Xhosa"));
            s_languages.Add(new KeyValuePair<String, String>("15|1", "Icelandic"));
            s_languages.Add(new KeyValuePair<String, String>("57|1", "Hindi"));
            s_languages.Add(new KeyValuePair<String, String>("13|1", "Hebrew"));
            s_languages.Add(new KeyValuePair<String, String>("14|1", "Hungarian"));
            s_languages.Add(new KeyValuePair<String, String>("33|1", "Indonesian"));
            s_languages.Add(new KeyValuePair<String, String>("71|1", "Gujarati"));
            s_languages.Add(new KeyValuePair<String, String>("86|1", "Galician"));
            s_languages.Add(new KeyValuePair<String, String>("55|1", "Georgian"));
            s_languages.Add(new KeyValuePair<String, String>("8|1", "Greek"));
            s_languages.Add(new KeyValuePair<String, String>("41|1", "Farsi"));
            s_languages.Add(new KeyValuePair<String, String>("11|1", "Finnish"));
            s_languages.Add(new KeyValuePair<String, String>("56|1", "Faeroese"));
            s_languages.Add(new KeyValuePair<String, String>("6|1", "Danish"));
            s_languages.Add(new KeyValuePair<String, String>("37|1", "Estonian"));
            s_languages.Add(new KeyValuePair<String, String>("101|1", "Divehi"));
            s_languages.Add(new KeyValuePair<String, String>("3|1", "Catalan"));
            s_languages.Add(new KeyValuePair<String, String>("5|1", "Czech"));
            s_languages.Add(new KeyValuePair<String, String>("2|1", "Bulgarian"));
            s_languages.Add(new KeyValuePair<String, String>("69|1", "Bengali"));
            s_languages.Add(new KeyValuePair<String, String>("35|1", "Belarusian"));
            s_languages.Add(new KeyValuePair<String, String>("45|1", "Basque"));
            s_languages.Add(new KeyValuePair<String, String>("43|1", "Armenian"));
            s_languages.Add(new KeyValuePair<String, String>("28|1", "Albanian"));
            s_languages.Add(new KeyValuePair<String, String>("54|1", "Afrikaans"));
            // Region-specific entries follow; each shares the part before the bar with the plain
            // entry of its language, for example "1|5" and "1|0" for Arabic.
            s_languages.Add(new KeyValuePair<String, String>("1|5", "Arabic (Algeria)"));
            s_languages.Add(new KeyValuePair<String, String>("1|15", "Arabic (Bahrain)"));
            s_languages.Add(new KeyValuePair<String, String>("1|3", "Arabic (Egypt)"));
            s_languages.Add(new KeyValuePair<String, String>("1|2", "Arabic (Iraq)"));
            s_languages.Add(new KeyValuePair<String, String>("1|11", "Arabic (Jordan)"));
            s_languages.Add(new KeyValuePair<String, String>("1|13", "Arabic (Kuwait)"));
            s_languages.Add(new KeyValuePair<String, String>("1|12", "Arabic (Lebanon)"));
            s_languages.Add(new KeyValuePair<String, String>("1|4", "Arabic (Libya)"));
            s_languages.Add(new KeyValuePair<String, String>("1|6", "Arabic (Morocco)"));
            s_languages.Add(new KeyValuePair<String, String>("1|8", "Arabic (Oman)"));
            s_languages.Add(new KeyValuePair<String, String>("1|16", "Arabic (Qatar)"));
            s_languages.Add(new KeyValuePair<String, String>("1|1", "Arabic (Saudi Arabia)"));
            s_languages.Add(new KeyValuePair<String, String>("1|10", "Arabic (Syria)"));
            s_languages.Add(new KeyValuePair<String, String>("1|7", "Arabic (Tunisia)"));
            s_languages.Add(new KeyValuePair<String, String>("1|14", "Arabic (United Arab Emirates)"));
            s_languages.Add(new KeyValuePair<String, String>("1|9", "Arabic (Yemen)"));
            s_languages.Add(new KeyValuePair<String, String>("44|2", "Azeri (Cyrillic)"));
            s_languages.Add(new KeyValuePair<String, String>("44|1", "Azeri (Latin)"));
            s_languages.Add(new KeyValuePair<String, String>("26|5", "Bosnian (Bosnia and Herzegovina)"));
            s_languages.Add(new KeyValuePair<String, String>("4|1", "Chinese (Traditional)"));
            s_languages.Add(new KeyValuePair<String, String>("4|2", "Chinese (Simplified)"));
            s_languages.Add(new KeyValuePair<String, String>("4|3", "Chinese (Hong Kong)"));
            s_languages.Add(new KeyValuePair<String, String>("4|5", "Chinese (Macau)"));
            s_languages.Add(new KeyValuePair<String, String>("4|4", "Chinese (Singapore)"));
            s_languages.Add(new KeyValuePair<String, String>("26|1", "Croatian (Croatia)"));
            s_languages.Add(new KeyValuePair<String, String>("26|4", "Croatian (Bosnia and Herzegovina)"));
            s_languages.Add(new KeyValuePair<String, String>("19|1", "Dutch (Traditional)"));
            s_languages.Add(new KeyValuePair<String, String>("19|2", "Dutch (Belgian)"));
            s_languages.Add(new KeyValuePair<String, String>("9|1", "English (United States)"));
            s_languages.Add(new KeyValuePair<String, String>("9|2", "English (United Kingdom)"));
            s_languages.Add(new KeyValuePair<String, String>("9|3", "English (Australia)"));
            s_languages.Add(new KeyValuePair<String, String>("9|4", "English (Canada)"));
            s_languages.Add(new KeyValuePair<String, String>("9|5", "English (New Zealand)"));
            s_languages.Add(new KeyValuePair<String, String>("9|6", "English (Eire)"));
            s_languages.Add(new KeyValuePair<String, String>("9|7", "English (South Africa)"));
            s_languages.Add(new KeyValuePair<String, String>("9|8", "English (Jamaica)"));
            s_languages.Add(new KeyValuePair<String, String>("9|9", "English (Caribbean)"));
            s_languages.Add(new KeyValuePair<String, String>("9|10", "English (Belize)"));
            s_languages.Add(new KeyValuePair<String, String>("9|11", "English (Trinidad)"));
            s_languages.Add(new KeyValuePair<String, String>("9|12", "English (Zimbabwe)"));
            s_languages.Add(new KeyValuePair<String, String>("9|13", "English (Philippines)"));
            s_languages.Add(new KeyValuePair<String, String>("12|1", "French (Traditional)"));
            s_languages.Add(new KeyValuePair<String, String>("12|2", "French (Belgian)"));
            s_languages.Add(new KeyValuePair<String, String>("12|3", "French (Canadian)"));
            s_languages.Add(new KeyValuePair<String, String>("12|5", "French (Luxembourg)"));
            s_languages.Add(new KeyValuePair<String, String>("12|6", "French (Monaco)"));
            s_languages.Add(new KeyValuePair<String, String>("12|4", "French (Swiss)"));
            s_languages.Add(new KeyValuePair<String, String>("7|1", "German (Traditional)"));
            s_languages.Add(new KeyValuePair<String, String>("7|3", "German (Austrian)"));
            s_languages.Add(new KeyValuePair<String, String>("7|5", "German (Liechtenstein)"));
            s_languages.Add(new KeyValuePair<String, String>("7|4", "German (Luxembourg)"));
            s_languages.Add(new KeyValuePair<String, String>("7|2", "German (Swiss)"));
            s_languages.Add(new KeyValuePair<String, String>("16|1", "Italian (Traditional)"));
            s_languages.Add(new KeyValuePair<String, String>("16|2", "Italian (Swiss)"));
            s_languages.Add(new KeyValuePair<String, String>("18|1", "Korean (Korean)"));
            s_languages.Add(new KeyValuePair<String, String>("39|1", "Lithuanian (Lithuanian)"));
            s_languages.Add(new KeyValuePair<String, String>("62|2", "Malay (Darussalam)"));
            s_languages.Add(new KeyValuePair<String, String>("62|1", "Malay (Malaysia)"));
            s_languages.Add(new KeyValuePair<String, String>("20|1", "Norwegian (Bokmal)"));
            s_languages.Add(new KeyValuePair<String, String>("20|2", "Norwegian (Nynorsk)"));
            s_languages.Add(new KeyValuePair<String, String>("22|2", "Portuguese (Traditional)"));
            s_languages.Add(new KeyValuePair<String, String>("22|1", "Portuguese (Brazilian)"));
            s_languages.Add(new KeyValuePair<String, String>("107|1", "Quechua (Bolivia)"));
            s_languages.Add(new KeyValuePair<String, String>("107|2", "Quechua (Ecuador)"));
            s_languages.Add(new KeyValuePair<String, String>("107|3", "Quechua (Peru)"));
            s_languages.Add(new KeyValuePair<String, String>("59|9", "Sami (Inari (Finland))"));
            s_languages.Add(new KeyValuePair<String, String>("59|4", "Sami (Lule (Norway))"));
            s_languages.Add(new KeyValuePair<String, String>("59|5", "Sami (Lule (Sweden))"));
            s_languages.Add(new KeyValuePair<String, String>("59|1", "Sami (Northern (Norway))"));
            s_languages.Add(new KeyValuePair<String, String>("59|2", "Sami (Northern (Sweden))"));
            s_languages.Add(new KeyValuePair<String, String>("59|3", "Sami (Northern (Finland))"));
            s_languages.Add(new KeyValuePair<String, String>("59|6", "Sami (Southern (Norway))"));
            s_languages.Add(new KeyValuePair<String, String>("59|7", "Sami (Southern (Sweden))"));
            s_languages.Add(new KeyValuePair<String, String>("59|8", "Sami (Skolt (Finland))"));
            s_languages.Add(new KeyValuePair<String, String>("26|3", "Serbian (Cyrillic)"));
            s_languages.Add(new KeyValuePair<String, String>("26|7", "Serbian (Cyrillic, Bosnia, and Herzegovina)"));
            s_languages.Add(new KeyValuePair<String, String>("26|2", "Serbian (Latin)"));
            s_languages.Add(new KeyValuePair<String, String>("26|6", "Serbian (Latin, Bosnia, and Herzegovina)"));
            s_languages.Add(new KeyValuePair<String, String>("10|1", "Spanish (Traditional)"));
            s_languages.Add(new KeyValuePair<String, String>("10|3", "Spanish (Modern)"));
            s_languages.Add(new KeyValuePair<String, String>("10|11", "Spanish (Argentina)"));
            s_languages.Add(new KeyValuePair<String, String>("10|16", "Spanish (Bolivia)"));
            s_languages.Add(new KeyValuePair<String, String>("10|13", "Spanish (Chile)"));
            s_languages.Add(new KeyValuePair<String, String>("10|9", "Spanish (Colombia)"));
            s_languages.Add(new KeyValuePair<String, String>("10|5", "Spanish (Costa Rica)"));
            s_languages.Add(new KeyValuePair<String, String>("10|7", "Spanish (Dominican Republic)"));
            s_languages.Add(new KeyValuePair<String, String>("10|12", "Spanish (Ecuador)"));
            s_languages.Add(new KeyValuePair<String, String>("10|17", "Spanish (El Salvador)"));
            s_languages.Add(new KeyValuePair<String, String>("10|4", "Spanish (Guatemala)"));
            s_languages.Add(new KeyValuePair<String, String>("10|18", "Spanish (Honduras)"));
            s_languages.Add(new KeyValuePair<String, String>("10|2", "Spanish (Mexican)"));
            s_languages.Add(new KeyValuePair<String, String>("10|19", "Spanish (Nicaragua)"));
            s_languages.Add(new KeyValuePair<String, String>("10|6", "Spanish (Panama)"));
            s_languages.Add(new KeyValuePair<String, String>("10|15", "Spanish (Paraguay)"));
            s_languages.Add(new KeyValuePair<String, String>("10|10", "Spanish (Peru)"));
            s_languages.Add(new KeyValuePair<String, String>("10|20", "Spanish (Puerto Rico)"));
            s_languages.Add(new KeyValuePair<String, String>("10|14", "Spanish (Uruguay)"));
            s_languages.Add(new KeyValuePair<String, String>("10|8", "Spanish (Venezuela)"));
            s_languages.Add(new KeyValuePair<String, String>("29|1", "Swedish (Traditional)"));
            s_languages.Add(new KeyValuePair<String, String>("29|2", "Swedish (Finland)"));
            s_languages.Add(new KeyValuePair<String, String>("32|2", "Urdu (India)"));
            s_languages.Add(new KeyValuePair<String, String>("32|1", "Urdu (Pakistan)"));
            s_languages.Add(new KeyValuePair<String, String>("67|2", "Uzbek (Cyrillic)"));
            s_languages.Add(new KeyValuePair<String, String>("67|1", "Uzbek (Latin)"));

            // Sorts by display name only, so a plain name comes right before its variants.
            // "Arabic" precedes "Arabic (Algeria)" because a string sorts before any longer string
            // that starts with it. List.Sort is not stable, which matters only for names that
            // compare as equal.
            s_languages.Sort(new StringPairValueComparer());
            #endregion
        }

        #endregion

        #region [Routines]

        /// <summary>
        /// Builds the child controls; the combo box stays empty until SetData assigns its data
        /// source.
        /// </summary>
        public TargetLanguageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All values arrive as strings. User, system and native must not be null, because Equals
        /// is called on each of them. Anything other than exactly "1", such as "true" or " 1",
        /// leaves the matching box unchecked.
        /// </summary>
        public void SetData(string language, string locale, string user, string system, string native)
        {
            // The same static list object is assigned on every call, so repeated calls share one
            // list rather than each building its own.
            ddlLanguages.DataSource = s_languages;
            // ValueMember has to be set before SelectedValue is assigned below, because WinForms
            // refuses to set SelectedValue on a list control whose ValueMember is empty.
            ddlLanguages.ValueMember = "Key";
            ddlLanguages.DisplayMember = "Value";
            // Example: language "9" and locale "3" give "9|3", which selects "English
            // (Australia)". Matching is on the exact string, so language "09" with locale "3"
            // gives "09|3" and matches no entry.
            ddlLanguages.SelectedValue = language + "|" + locale;
            // Setting Checked raises CheckedChanged only when the value actually changes, so
            // reloading the same flags raises nothing.
            chkUser.Checked = user.Equals("1");
            chkSystem.Checked = system.Equals("1");
            chkNative.Checked = native.Equals("1");
        }

        /// <summary>
        /// Uses +=, so calling this twice attaches each handler twice and every event then runs it
        /// twice; this class never detaches them.
        /// </summary>
        public void AddEventHandlers(EventHandler languages, EventHandler user, EventHandler system, EventHandler native)
        {
            // SelectedValueChanged also fires when code such as SetData changes the selection, not
            // only when the user picks an item.
            ddlLanguages.SelectedValueChanged += languages;
            chkUser.CheckedChanged += user;
            chkSystem.CheckedChanged += system;
            chkNative.CheckedChanged += native;
        }

        /// <summary>
        /// Standard designer dispose. The component container is released only on an explicit
        /// Dispose and not from a finalizer, and the base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates and places the six child controls, with layout suspended while their properties
        /// are set and resumed once at the end. The ampersands in the texts give Alt access keys.
        /// Because label1 has TabIndex 0, its key moves focus to the combo box at TabIndex 1.
        /// label3 takes its text from the class's resources under "label3.Text", and its anchors
        /// stretch it with the control's width. DropDownList style blocks typed text, so the
        /// selection always comes from the bound list. DropDownHeight caps the open list at 250
        /// pixels.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TargetLanguageControl));
            this.label1 = new Label();
            this.chkUser = new CheckBox();
            this.chkSystem = new CheckBox();
            this.chkNative = new CheckBox();
            this.label3 = new Label();
            this.ddlLanguages = new ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Language";
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.Location = new System.Drawing.Point(7, 38);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(48, 17);
            this.chkUser.TabIndex = 2;
            this.chkUser.Text = "&User";
            this.chkUser.UseVisualStyleBackColor = true;
            // 
            // chkSystem
            // 
            this.chkSystem.AutoSize = true;
            this.chkSystem.Location = new System.Drawing.Point(7, 62);
            this.chkSystem.Name = "chkSystem";
            this.chkSystem.Size = new System.Drawing.Size(60, 17);
            this.chkSystem.TabIndex = 3;
            this.chkSystem.Text = "&System";
            this.chkSystem.UseVisualStyleBackColor = true;
            // 
            // chkNative
            // 
            this.chkNative.AutoSize = true;
            this.chkNative.Location = new System.Drawing.Point(7, 85);
            this.chkNative.Name = "chkNative";
            this.chkNative.Size = new System.Drawing.Size(57, 17);
            this.chkNative.TabIndex = 4;
            this.chkNative.Text = "&Native";
            this.chkNative.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(4, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(736, 62);
            this.label3.TabIndex = 5;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // ddlLanguages
            // 
            this.ddlLanguages.DropDownHeight = 250;
            this.ddlLanguages.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlLanguages.FormattingEnabled = true;
            this.ddlLanguages.IntegralHeight = false;
            this.ddlLanguages.Location = new System.Drawing.Point(65, 4);
            this.ddlLanguages.Name = "ddlLanguages";
            this.ddlLanguages.Size = new System.Drawing.Size(305, 21);
            this.ddlLanguages.TabIndex = 1;
            // 
            // TargetLanguageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.ddlLanguages);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkNative);
            this.Controls.Add(this.chkSystem);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.label1);
            this.Name = "TargetLanguageControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Orders pairs by Value alone and ignores Key; the static constructor's Sort is its only
        /// user.
        /// </summary>
        private class StringPairValueComparer : IComparer<KeyValuePair<string, string>>
        {
            public int Compare(KeyValuePair<string, string> lhs, KeyValuePair<string, string> rhs)
            {
                // String.CompareTo uses the current culture's rules, so the order is fixed by
                // whatever culture the thread has when the static constructor runs, and it can
                // differ between machines with different settings.
                return lhs.Value.CompareTo(rhs.Value);
            }
        }

        #endregion
    }
}
