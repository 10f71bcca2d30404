/*
 * Edits the fuzzy rule base of one InferenceNode as a paged grid: one column per input scale plus
 * a last column for the result scale, one row per rule, and a height column showing how strongly
 * each rule fires for the child nodes' current values. SetBase binds the node's rule base and
 * scales to this control. Display(page) then rebuilds every grid control inside panel1 for that
 * page's slice of rules and ends with updatePanel, which recomputes the heights and redraws the
 * Mamdani, Sugeno or classification result panel for the node's inference type. User edits go
 * through the combo boxes, the add and delete row buttons, scale editing, combination generation,
 * clearing, loading and settings. Each of these writes into BaseRules and EditedNode.BaseRules,
 * redisplays or refreshes, and raises ChangesToSave. Generated control names carry absolute
 * 1-based indices, such as "fscb_23_2", which the handlers parse back, while the sloupce and radky
 * lists hold only the controls of the page currently shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;
using System.Threading;
using System.IO;
using System.Xml;

namespace FuzzyComponents
{
    public partial class FuzzyBaseEditor: UserControl
    {
        /// <summary>
        /// Number of decimals shown for heights, the else height and Sugeno weights. RoundH first
        /// rounds the raw heights to one more digit than this.
        /// </summary>
        const int DecimalPlaces = 3;

        /// <summary>
        /// One entry per displayed column, in the order input scales then result scale. Each entry
        /// holds the header button, the column's scale and the combo boxes of the rows on the
        /// current page, so a combo's position in its list is its row on the page, not its rule
        /// number.
        /// </summary>
        private List<FuzzyBaseRuleColum> sloupce;
        /// <summary>
        /// One entry per rule row on the current page, holding its delete button, number label and
        /// height label. Entry 0 is the first rule of the page, at absolute index (actual_page - 1)
        /// * lines_per_page.
        /// </summary>
        private List<FuzzyBaseRuleRow> radky;

        /// <summary>
        /// Vertical separator lines created by Display: one to the left of each scale column, plus
        /// one before the height column.
        /// </summary>
        private List<PictureBox> pb_col_list;
        /// <summary>
        /// Horizontal separator lines created by Display, one above each displayed rule row.
        /// </summary>
        private List<PictureBox> pb_row_list;
        private List<FuzzyPanel> fp_truncate_list;

        /// <summary>
        /// Input scales, one per child node. After SetBase this is the node's own BaseScales array,
        /// so writing an element here also changes the node's array.
        /// </summary>
        FuzzyScale[] BaseScale = new FuzzyScale[0];
        /// <summary>
        /// Scale of the last, output column. It starts with no values until SetBase or edit_scale
        /// assigns the node's scale.
        /// </summary>
        public FuzzyScale resultScale = new FuzzyScale("blah", new NamedFuzzyNumber[0]);

        /// <summary>
        /// Node whose rule base is edited. Every mutating handler reassigns its BaseRules to the
        /// same FuzzyRuleBase object held in BaseRules, so both stay in step.
        /// </summary>
        public InferenceNode EditedNode = new InferenceNode();

        /// <summary>
        /// True while Display is rebuilding. comboBox2_SelectedIndexChanged returns early while it
        /// is set.
        /// </summary>
        bool editorIsLoading = false;

        #region Styly editoru
        /// <summary>
        /// When true, Display returns immediately and nothing is rebuilt or recomputed.
        /// </summary>
        public bool SkipDrawing = false;

        /// <summary>
        /// Forwards to the style of the panel used for Mamdani output.
        /// </summary>
        public FuzzyPanelStyles MamdaniPanelStyle
        {
            get
            {
                return mamdaniPanel1.Style;
            }
            set
            {
                mamdaniPanel1.Style = value;
            }
        }

        /// <summary>
        /// Forwards to the style of the panel used for Sugeno and Sugeno WOWA output.
        /// </summary>
        public FuzzyPanelStyles SugenoPanelStyle
        {
            get
            {
                return fuzzyPanelSugeno.Style;
            }
            set
            {
                fuzzyPanelSugeno.Style = value;
            }
        }

        /// <summary>
        /// Rules per page. Overwritten from the numeric text of cb_lines_per_page on Load and in
        /// every update_actual_page call.
        /// </summary>
        int lines_per_page = 10;

        /// <summary>
        /// Current page, 1-based. Several methods treat a value of 0 as page 1.
        /// </summary>
        int actual_page = 0;

        /// <summary>
        /// Text of the large label shown over the grid while Display is rebuilding a non-empty
        /// base.
        /// </summary>
        string busy_notif = Strings.strWorking; 

        /// <summary>
        /// Warning shown when the base has more rules than there are combinations of input values.
        /// </summary>
        string message_notif_text = Strings.errBaseOfRulesHasTooManyRules;
        /// <summary>
        /// checkWarning rewrites this field by cutting it at its last ':' and appending the
        /// undefined column numbers, so the text must contain a colon and never grows across calls.
        /// </summary>
        string message_notif_text2 = Strings.strUndefinedScaleIn;
        string DelRowTooltipText = Strings.strDeleteRow;

        #region Paddings
        /// <summary>
        /// Layout metrics in pixels. Display derives every control position and separator length
        /// from these values.
        /// </summary>
        int padding_top = 10;
        int padding_left = 10;
        int column_spacing = 10;
        int row_spacing = 10;
        int fscb_width = 100;
        int fscb_height = 20;
        int btn_edit_width = 100;
        int btn_edit_height = 20;
        int btn_del_width = 22;
        int btn_del_height = 20;
        int btn_del_spacing = 10;
        int l_num_spacing = 10;
        int l_num_width = 50;
        int l_num_height = 20;
        int column_width = 100;
        int row_height = 20;
        int H_line_width = 2;
        int V_line_width = 2;
        int fscb_preview_width = 100;
        int fscb_preview_heigth = 80;
        int fscb_result_preview_width = 100;
        int fscb_result_preview_heigth = 80;

        string btn_del_text = "X";
        string btn_new_base_tooltip_text = Strings.strDeleteAllRules;
        string fp_text = Strings.strRow+" ";

        /// <summary>
        /// Preview and background colours given to the input-column combo boxes; the fscb_result_
        /// fields below do the same for the result column.
        /// </summary>
        Color fscb_previewBackColor = Color.White;
        Color fscb_previewColor = Color.Blue;
        Color fscb_BackColor = Color.White;
        Color fscb_result_BackColor = Color.Salmon;

        Color fscb_result_previewBackColor = Color.White;
        Color fscb_result_previewColor = Color.Red;

        Color pic_H_color = Color.Black;
        Color pic_V_color = Color.Black;

        /// <summary>
        /// Preview flags copied onto each result-column combo box; the two plain fscb_preview flags
        /// below apply to input columns.
        /// </summary>
        bool fscb_result_previewShowPanel = true;

        bool fscb_result_previewvisible = true;

        bool fscb_previewShowPanel = true;

        bool fscb_previewvisible = true;

        System.Drawing.Font btn_del_font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
        #endregion // Paddings

        /// <summary>
        /// Puts back the default styles built by the two static properties below; each call gets
        /// fresh style objects.
        /// </summary>
        public void ResetStyle()
        {
            MamdaniPanelStyle = DefaultMamdaniStyle;
            SugenoPanelStyle = DefaultSugenoStyle;
        }

        /// <summary>
        /// Builds a new style on each get: the first item is filled with a red zig-zag hatch and
        /// filling is switched on, so Mamdani output areas are drawn filled.
        /// </summary>
        public static FuzzyPanelStyles DefaultMamdaniStyle
        {
            get
            {
                FuzzyPanelStyles style = FuzzyPanelStyles.DefaultStyle(false);

                style.GetStyleForItem(0).Filling = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.ZigZag, System.Drawing.Color.Red, System.Drawing.Color.Transparent);
                style.DrawFilling = true;

                return style;
            }
        }

        /// <summary>
        /// Plain default style without filling; a new instance on each get.
        /// </summary>
        public static FuzzyPanelStyles DefaultSugenoStyle
        {
            get
            {
                return FuzzyPanelStyles.DefaultStyle(false);
            }
        }
        #endregion //Styly editoru

        #region Deklarace Eventu
        /// <summary>
        /// Delegate types for the public events below. The combo box and scale arguments carry the
        /// changed control or scale.
        /// </summary>
        public delegate void FuzzyScaleComboBoxEventHandler(object source, FuzzyScaleComboBox fcb);
        public delegate void FuzzyScaleEventHandler(object source, FuzzyScale scale);
        public delegate void GoalTreeEventHandler(object source, GoalTreeNode node);
        public delegate void FuzzyBaseEventHandler(object source, object arg);
        public delegate void InferenceEventHandler(object source, FuzzyInferenceType InferenceType);
        
        /// <summary>
        /// Backing fields of the events, read directly by the On* raisers.
        /// </summary>
        FuzzyScaleComboBoxEventHandler selectedItemChanged;
        FuzzyScaleEventHandler fuzzyScaleEdited;
        FuzzyBaseEventHandler rowAdded;
        FuzzyBaseEventHandler rowDeleted;
        FuzzyBaseEventHandler combinationsMade;
        InferenceEventHandler inferenceTypeChanged;
        EventHandler changesToSave;

        /// <summary>
        /// Custom add/remove use a lock-free loop. Each pass reads the current delegate, combines
        /// or removes the handler, and swaps the result in with Interlocked.CompareExchange. If
        /// another thread changed the field in between, the returned value differs from the one
        /// read and the pass retries. All seven events use this same pattern.
        /// </summary>
        public event FuzzyScaleComboBoxEventHandler SelectedItemChanged
        {
            add
            {
                FuzzyScaleComboBoxEventHandler oldEventHandler;
                FuzzyScaleComboBoxEventHandler currentEventHandler = this.selectedItemChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyScaleComboBoxEventHandler newEventHandler = (FuzzyScaleComboBoxEventHandler)System.Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyScaleComboBoxEventHandler>(ref this.selectedItemChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
            // Removal mirrors add; removing a handler that was never added leaves the delegate
            // unchanged.
            remove
            {
                FuzzyScaleComboBoxEventHandler oldEventHandler;
                FuzzyScaleComboBoxEventHandler currentEventHandler = this.selectedItemChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyScaleComboBoxEventHandler newEventHandler = (FuzzyScaleComboBoxEventHandler)System.Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyScaleComboBoxEventHandler>(ref this.selectedItemChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }

        /// <summary>
        /// The constructor subscribes ResultScaleChanged here, so every scale edit re-checks the
        /// Sugeno WOWA weights.
        /// </summary>
        public event FuzzyScaleEventHandler FuzzyScaleEdited
        {
            add
            {
                FuzzyScaleEventHandler oldEventHandler;
                FuzzyScaleEventHandler currentEventHandler = this.fuzzyScaleEdited;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyScaleEventHandler newEventHandler = (FuzzyScaleEventHandler)System.Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyScaleEventHandler>(ref this.fuzzyScaleEdited, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
            remove
            {
                FuzzyScaleEventHandler oldEventHandler;
                FuzzyScaleEventHandler currentEventHandler = this.fuzzyScaleEdited;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyScaleEventHandler newEventHandler = (FuzzyScaleEventHandler)System.Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyScaleEventHandler>(ref this.fuzzyScaleEdited, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }

        /// <summary>
        /// Raised after btn_add_row_Click has appended a rule and redisplayed; the argument is
        /// null.
        /// </summary>
        public event FuzzyBaseEventHandler RowAdded
        {
            add
            {
                FuzzyBaseEventHandler oldEventHandler;
                FuzzyBaseEventHandler currentEventHandler = this.rowAdded;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyBaseEventHandler newEventHandler = (FuzzyBaseEventHandler)System.Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyBaseEventHandler>(ref this.rowAdded, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
            remove
            {
                FuzzyBaseEventHandler oldEventHandler;
                FuzzyBaseEventHandler currentEventHandler = this.rowAdded;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyBaseEventHandler newEventHandler = (FuzzyBaseEventHandler)System.Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyBaseEventHandler>(ref this.rowAdded, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }

        /// <summary>
        /// Raised after del_row has removed a rule and redisplayed; the argument is null.
        /// </summary>
        public event FuzzyBaseEventHandler RowDeleted
        {
            add
            {
                FuzzyBaseEventHandler oldEventHandler;
                FuzzyBaseEventHandler currentEventHandler = this.rowDeleted;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyBaseEventHandler newEventHandler = (FuzzyBaseEventHandler)System.Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyBaseEventHandler>(ref this.rowDeleted, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
            remove
            {
                FuzzyBaseEventHandler oldEventHandler;
                FuzzyBaseEventHandler currentEventHandler = this.rowDeleted;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyBaseEventHandler newEventHandler = (FuzzyBaseEventHandler)System.Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyBaseEventHandler>(ref this.rowDeleted, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }

        /// <summary>
        /// Raised by vytvoriKombinace after the generated base has been displayed.
        /// </summary>
        public event FuzzyBaseEventHandler CombinationsMade
        {
            add
            {
                FuzzyBaseEventHandler oldEventHandler;
                FuzzyBaseEventHandler currentEventHandler = this.combinationsMade;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyBaseEventHandler newEventHandler = (FuzzyBaseEventHandler)System.Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyBaseEventHandler>(ref this.combinationsMade, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
            remove
            {
                FuzzyBaseEventHandler oldEventHandler;
                FuzzyBaseEventHandler currentEventHandler = this.combinationsMade;
                do
                {
                    oldEventHandler = currentEventHandler;
                    FuzzyBaseEventHandler newEventHandler = (FuzzyBaseEventHandler)System.Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<FuzzyBaseEventHandler>(ref this.combinationsMade, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }

        /// <summary>
        /// Raised by the inference combo box with the type matching its selected index.
        /// </summary>
        public event InferenceEventHandler InferenceTypeChanged
        {
            add
            {
                InferenceEventHandler oldEventHandler;
                InferenceEventHandler currentEventHandler = this.inferenceTypeChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    InferenceEventHandler newEventHandler = (InferenceEventHandler)System.Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<InferenceEventHandler>(ref this.inferenceTypeChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
            remove
            {
                InferenceEventHandler oldEventHandler;
                InferenceEventHandler currentEventHandler = this.inferenceTypeChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    InferenceEventHandler newEventHandler = (InferenceEventHandler)System.Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<InferenceEventHandler>(ref this.inferenceTypeChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }

        /// <summary>
        /// Raised after any change to rules, scales, inference type, weights or settings, so a host
        /// can mark its document as modified.
        /// </summary>
        public event EventHandler ChangesToSave
        {
            add
            {
                EventHandler oldEventHandler;
                EventHandler currentEventHandler = this.changesToSave;
                do
                {
                    oldEventHandler = currentEventHandler;
                    EventHandler newEventHandler = (EventHandler)System.Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.changesToSave, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
            remove
            {
                EventHandler oldEventHandler;
                EventHandler currentEventHandler = this.changesToSave;
                do
                {
                    oldEventHandler = currentEventHandler;
                    EventHandler newEventHandler = (EventHandler)System.Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.changesToSave, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }
        
        /// <summary>
        /// Each raiser checks for subscribers before invoking, so raising with no handlers does
        /// nothing.
        /// </summary>
        protected void OnChangesToSave(object sender, EventArgs node)
        {
            if (this.changesToSave != null)
            {
                changesToSave(sender, node);
            }
        }
        protected void OnSelectedItemChanged(object sender, FuzzyScaleComboBox fcb)
        {
            if (this.selectedItemChanged != null)
            {
                this.selectedItemChanged(sender, fcb);
            }
        }

        protected void OnFuzzyScaleEdited(object sender, FuzzyScale scale)
        {
            if (this.fuzzyScaleEdited != null)
            {
                this.fuzzyScaleEdited(sender, scale);
            }
        }
        protected void OnRowAdded(object sender, object arg)
        {
            if (this.rowAdded != null)
            {
                this.rowAdded(sender, arg);
            }
        }

        protected void OnRowDeleted(object sender, object arg)
        {
            if (this.rowDeleted != null)
            {
                this.rowDeleted(sender, arg);
            }
        }

        protected void OnCombinationsMade(object sender, object arg)
        {
            if (this.combinationsMade != null)
            {
                this.combinationsMade(sender, arg);
            }
        }

        protected void OnInferenceTypeChanged(object sender, FuzzyInferenceType InferenceType)
        {
            if (this.inferenceTypeChanged != null)
            {
                this.inferenceTypeChanged(sender, InferenceType);
            }
        }
        #endregion

        /// <summary>
        /// Rule base shown in the grid; every mutation assigns this same object to
        /// EditedNode.BaseRules.
        /// </summary>
        FuzzyRuleBase BaseRules;

        /// <summary>
        /// Lists and empty defaults are created before InitializeComponent, so Display can run on
        /// an empty editor without SetBase.
        /// </summary>
        public FuzzyBaseEditor()
        {
            this.sloupce = new List<FuzzyBaseRuleColum>();
            this.radky = new List<FuzzyBaseRuleRow>();
            this.pb_col_list = new List<PictureBox>();
            this.pb_row_list = new List<PictureBox>();
            this.fp_truncate_list = new List<FuzzyPanel>();
            this.BaseRules = new FuzzyRuleBase();
            
            this.BaseScale = new FuzzyScale[0];
            this.resultScale = new FuzzyScale("blah", new NamedFuzzyNumber[] { });
            this.EditedNode = new InferenceNode();

            // Must run before the style setup below, because the result panels are created here.
            InitializeComponent();

            this.actual_page = 0;
            this.lines_per_page = 10;

            // Each panel gets its own DefaultStyle instance, so changing one does not affect the
            // other.
            this.fuzzyPanelSugeno.Style = FuzzyPanelStyles.DefaultStyle(false);
            this.mamdaniPanel1.Style = FuzzyPanelStyles.DefaultStyle(false);

            // Both styles come from DefaultStyle(false), so they have the same item count and one
            // loop serves both. Each item's border takes its description colour and its filling
            // becomes transparent, so curves are drawn as outlines.
            for (int i = 0; i < fuzzyPanelSugeno.Style.Styles.Count; i++)
            {
                fuzzyPanelSugeno.Style.Styles[i].Border.Color = fuzzyPanelSugeno.Style.GetDescriptionColorForItem(i);
                fuzzyPanelSugeno.Style.Styles[i].Filling = Brushes.Transparent;
                this.mamdaniPanel1.Style.Styles[i].Border.Color = this.mamdaniPanel1.Style.GetDescriptionColorForItem(i);
                this.mamdaniPanel1.Style.Styles[i].Filling = Brushes.Transparent;
            }

            // DefaultStyle is set separately from Style, using the static defaults (hatched
            // filling for Mamdani).
            mamdaniPanel1.DefaultStyle = DefaultMamdaniStyle;
            fuzzyPanelSugeno.DefaultStyle = DefaultSugenoStyle;

            // Ties scale edits to weight resynchronisation and the weights button state.
            this.FuzzyScaleEdited += new FuzzyScaleEventHandler(ResultScaleChanged);
        }

        /// <summary>
        /// Enables the weights button only when the result scale has values. Replaces the node's
        /// Sugeno WOWA weights with uniform ones when they are missing or their count differs from
        /// the number of result values. For example, 3 result values and 2 stored weights give 3
        /// new uniform weights, which are then passed through CorrectWeights.
        /// </summary>
        void ResultScaleChanged(object source, FuzzyScale scale)
        {
            this.buttonEditWeights.Enabled = (this.resultScale.Values.Length > 0);

            if (this.EditedNode.SugenoWOWAWeights == null || this.EditedNode.SugenoWOWAWeights.Count != this.resultScale.Values.Length)
            {
                this.EditedNode.SugenoWOWAWeights = CrispWeights.GetUniformWeights(resultScale.Values.Length);
                this.EditedNode.SugenoWOWAWeights.CorrectWeights();
            }
        }

        /// <summary>
        /// Rebuilds the whole grid for one page and refreshes the result panel. Page 0 is treated
        /// as page 1, so callers pass 0 to mean the first page.
        /// </summary>
        public void Display(int page)
        {
            if (SkipDrawing) return;

            // Synchronises the weights before anything is drawn, so the Sugeno WOWA path never
            // sees a weight count different from the result scale.
            ResultScaleChanged(this, this.resultScale);

            if (page == 0) 
                page = 1;
            
            this.actual_page = page;

            // The busy label is shown only when there are rules, because rebuilding an empty grid
            // is quick.
            bool draw_notification = false;
            if (this.BaseRules != null && this.BaseRules.RulesCount > 0)
                draw_notification = true;
            
            #region Wait Notification
            this.editorIsLoading = true;
            Label busy_label = new Label();
            // Places the label roughly in the middle of panel1, shifted left and up by fixed
            // offsets to centre its large text.
            busy_label.Location = new System.Drawing.Point(this.panel1.Location.X + (int)Math.Floor((double)(this.panel1.Width / 2)) - 74, this.panel1.Location.Y + (int)Math.Floor((double)(this.panel1.Height / 2)) - 26);
            busy_label.AutoSize = true;
            busy_label.Text = busy_notif;
            
            busy_label.Font = new Font("Microsoft Sans Serif",35);
            busy_label.ForeColor = Color.Red;

            if(draw_notification)
            {
                this.groupBox1.Controls.Add(busy_label);
                busy_label.BringToFront();
                this.groupBox1.PerformLayout();
            }
            // DoEvents lets the busy label and the wait cursor paint before the long synchronous
            // rebuild blocks the UI thread.
            Application.DoEvents();

            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            
            #endregion // Wait Notification

            List<Control> panel_controls = new List<Control>();
            
            #region Clear old controls
            // Only the bookkeeping lists are cleared here; the old controls stay in panel1 until
            // the swap further down.
            sloupce.Clear();
            radky.Clear();

            pb_col_list.Clear();
            pb_row_list.Clear();
            #endregion

            // x of the first scale column: to the right of the delete button, the row number label
            // and one separator, plus spacing.
            int x = this.padding_left + this.btn_del_width + this.btn_del_spacing + this.l_num_width + this.l_num_spacing + this.V_line_width + this.column_spacing;
            int y = this.padding_top;
            int picture_y = this.padding_top;

            #region Spawn Cols

            // One more pass than there are input scales, because the last pass creates the result
            // column. Header texts come from the child node names and then the node's own name, so
            // ChildNodes must have at least BaseScale.Length entries.
            for (int i = 0; i < (this.BaseScale.Length + 1); i++)
            {
                Button new_btn = new Button();
                ToolTip ttip = new ToolTip();
                PictureBox new_pic = new PictureBox();
                
                new_btn.Location = new System.Drawing.Point(x, y);
                new_btn.Name = "btn_edit_col_" + (i + 1);
                new_btn.Size = new System.Drawing.Size(this.btn_edit_width, new_btn.Size.Height);
                new_btn.TabIndex = 0;
                if (i == this.BaseScale.Length)
                {
                    new_btn.Text = this.EditedNode.Name;
                }
                else
                {
                    new_btn.Text = this.EditedNode.ChildNodes[i].Name;
                }
                
                string ttip_text = new_btn.Text + "\n" + Strings.strEditScale;
                ttip.SetToolTip(new_btn, ttip_text);
                // The tooltip is kept in Tag so MouseEnter can refresh its text and the deferred
                // dispose below can free it.
                new_btn.Tag = ttip;

                new_btn.UseVisualStyleBackColor = true;
                new_btn.Click += new EventHandler(this.edit_scale);
                new_btn.MouseEnter += new EventHandler(btn_edit_col_MouseEnter);

                panel_controls.Add(new_btn);

                if (i == this.BaseScale.Length)
                {
                    // Column entries start with an empty combo list that the row loop fills with
                    // one combo per displayed rule.
                    sloupce.Add(new FuzzyBaseRuleColum(new_btn, null, null, this.resultScale, new List<FuzzyScaleComboBox>()));
                }
                else
                {
                    sloupce.Add(new FuzzyBaseRuleColum(new_btn, null, null, this.BaseScale[i], new List<FuzzyScaleComboBox>()));
                }

                // The separator sits just left of the column, inside the spacing before it.
                int pb_x = x - this.column_spacing - this.V_line_width;
                new_pic.BackColor = this.pic_V_color;
                new_pic.Location = new System.Drawing.Point(pb_x, picture_y);
                new_pic.Name = "pb_col_" + i;

                // strany is the page count and zbyvajici_radky is the number of rows on the last
                // page. With 23 rules at 10 per page, strany = 3 and zbyvajici_radky = 10 - (30 -
                // 23) = 3. With no rules, strany is forced to 1 and zbyvajici_radky = 10 - 10 = 0.
                int strany = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
                if (strany == 0)
                {
                    strany = 1; // Minimálně 1 page
                }
                int zbyvajici_radky = this.lines_per_page - ((strany * this.lines_per_page) - this.BaseRules.RulesCount);
                int pb_height = 0;
                // On the last page the line only reaches the rows actually shown. Each row adds
                // H_line_width + 2 * row_spacing + row_height = 42 px with the defaults, so 3 rows
                // give 10 + 20 + 126 = 156 px. An empty base gives just the header height of 30
                // px.
                if (page == strany)
                {
                    pb_height = this.padding_top + this.btn_edit_height + (zbyvajici_radky) * (this.H_line_width + 2 * this.row_spacing + this.row_height);
                }
                else
                {
                    pb_height = this.padding_top + this.btn_edit_height + (this.lines_per_page) * (this.H_line_width + 2 * this.row_spacing + this.row_height);
                }
                new_pic.Size = new System.Drawing.Size(this.H_line_width, pb_height);
                new_pic.TabIndex = 0;
                new_pic.TabStop = false;

                panel_controls.Add(new_pic);
                pb_col_list.Add(new_pic);

                x = x + this.column_width + column_spacing + this.V_line_width + this.column_spacing;
            }

            // Separator before the height column, sized by the same page arithmetic as the column
            // lines above.
            PictureBox pb_5 = new PictureBox();
            int pbh_x = x - this.column_spacing - this.V_line_width;
            pb_5.BackColor = this.pic_V_color;
            pb_5.Location = new System.Drawing.Point(pbh_x, picture_y);
            pb_5.Name = "pb_col_h";

            int strany2 = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
            if (strany2 == 0)
            {
                strany2 = 1; // Minimálně 1 page
            }
            int zbyvajici_radky2 = this.lines_per_page - ((strany2 * this.lines_per_page) - this.BaseRules.RulesCount);
            int pbh_height = 0;
            if (page == strany2)
            {
                pbh_height = this.padding_top + this.btn_edit_height + (zbyvajici_radky2) * (this.H_line_width + 2 * this.row_spacing + this.row_height);
            }
            else
            {
                pbh_height = this.padding_top + this.btn_edit_height + (this.lines_per_page) * (this.H_line_width + 2 * this.row_spacing + this.row_height);
            }
            pb_5.Size = new System.Drawing.Size(this.H_line_width, pbh_height);
            pb_5.TabIndex = 0;
            pb_5.TabStop = false;

            panel_controls.Add(pb_5);
            pb_col_list.Add(pb_5);

            // Header of the height column, coloured like the result column and explained by its
            // tooltip.
            Label new_h_btn = new Label();
            new_h_btn.Location = new System.Drawing.Point(x, y);
            new_h_btn.Name = "btn_h";
            new_h_btn.Size = new System.Drawing.Size(this.l_num_width, new_h_btn.Size.Height);
            new_h_btn.TabIndex = 0;
            new_h_btn.Text =Strings.strHeightColumn;
            new_h_btn.BackColor = this.fscb_result_BackColor;
            new_h_btn.BorderStyle = BorderStyle.FixedSingle;
            new_h_btn.TextAlign = ContentAlignment.MiddleCenter;

            ToolTip ttip_h = new ToolTip();
            ttip_h.SetToolTip(new_h_btn, Strings.strRuleTriggeringDegrees);
            new_h_btn.Tag = ttip_h;
            panel_controls.Add(new_h_btn);

            #endregion // Spawn cols

            #region Spawn rows


            // x1 is for the delete buttons, x2 for the number labels and x3 for the height labels.
            // y1 is the first row, below the header and one separator.
            int x1 = this.padding_left;
            int y1 = this.padding_top + this.btn_edit_height + this.row_spacing + this.H_line_width + this.row_spacing;

            int x2 = x1 + this.btn_del_width + this.btn_del_spacing;

            int x3 = x1 + this.btn_del_width + this.btn_del_spacing + this.l_num_width + this.l_num_spacing + this.V_line_width + this.column_spacing;
            // Each column, result column included, advances x by column_width + 2 * column_spacing
            // + V_line_width, which is 122 px with the defaults.
            x3 = x3 + (this.column_width + this.column_spacing + this.V_line_width + this.column_spacing) * (this.BaseScale.Length + 1);

            // y3 is the y of the horizontal line above each row, one row_spacing above y1.
            int y3 = this.padding_top + this.btn_edit_height + this.row_spacing;

            #region spawn foreach rule
            // Slice of absolute rule indices for this page. Page 3 at 10 per page with 23 rules
            // gives start 20 and end 30, clipped to 23.
            int start_rule = (page - 1) * this.lines_per_page;
            int end_rule = start_rule + this.lines_per_page;

            if (end_rule > this.BaseRules.RulesCount)
            {
                end_rule = this.BaseRules.RulesCount;
            }

            // i is the absolute rule index. Names use i + 1, and del_row and selectedIndexChanged
            // parse that number back.
            for (int i = start_rule; i < end_rule; i++)
            {
                Button new_btn = new Button();
                ToolTip ttip = new ToolTip();
                ttip.SetToolTip(new_btn, this.DelRowTooltipText);
                new_btn.Tag = ttip;
                Label new_l_num = new Label();
                Label new_l_h = new Label();
                PictureBox new_pb = new PictureBox();

                new_btn.Location = new System.Drawing.Point(x1, y1);
                new_btn.Name = "btn_del_row_" + (i + 1);
                new_btn.Size = new System.Drawing.Size(this.btn_del_width, this.btn_del_height);
                new_btn.TabIndex = 0;
                new_btn.Image = global::FuzzyComponents.Properties.Resources.DeleteHS;
                new_btn.ForeColor = System.Drawing.Color.Red;
                new_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                new_btn.UseVisualStyleBackColor = true;
                new_btn.Click += new EventHandler(this.del_row);

                panel_controls.Add(new_btn);

                new_l_num.Location = new System.Drawing.Point(x2, y1);
                new_l_num.Name = "l_num_" + (i + 1);
                new_l_num.Size = new System.Drawing.Size(this.l_num_width, this.l_num_height);
                new_l_num.TabIndex = 0;
                new_l_num.BorderStyle = BorderStyle.FixedSingle;
                new_l_num.Text = (i + 1).ToString();
                new_l_num.TextAlign = ContentAlignment.MiddleCenter;
                panel_controls.Add(new_l_num);

                new_l_h.Location = new System.Drawing.Point(x3, y1);
                new_l_h.Name = "l_h_" + (i + 1);
                new_l_h.Size = new System.Drawing.Size(this.l_num_width, this.l_num_height);
                new_l_h.TabIndex = 0;
                new_l_h.BorderStyle = BorderStyle.FixedSingle;
                // Placeholder until updatePanel, at the end of Display, writes the computed
                // heights.
                new_l_h.Text = "0";
                new_l_h.TextAlign = ContentAlignment.MiddleCenter;
                panel_controls.Add(new_l_h);

                // Row entries are added in page order, matching the order updateHeights uses to
                // index into the height array.
                radky.Add(new FuzzyBaseRuleRow(new_btn, new_l_num, new_l_h));

                new_pb.BackColor = this.pic_H_color;
                new_pb.Location = new System.Drawing.Point(x1, y3);
                new_pb.Name = "pb_row_" + (i + 1);
                // The line spans the delete button, number label, every scale column and the
                // height column.
                int pb_row_width = this.btn_del_width + this.btn_del_spacing + this.l_num_width +
                                    this.l_num_spacing + this.V_line_width + this.column_spacing + sloupce.Count * (2 * column_spacing + V_line_width + column_width) + V_line_width + this.l_num_width + this.column_spacing;
                new_pb.Size = new System.Drawing.Size(pb_row_width, this.H_line_width);
                new_pb.TabIndex = 0;
                new_pb.TabStop = false;
                panel_controls.Add(new_pb);
                pb_row_list.Add(new_pb);

                #region spawn each column
                int fscb_x;
                int fscb_y = y1;
                // Combos line up under the header buttons, starting at the first column's x.
                fscb_x = sloupce[0].Edit.Location.X;

                for (int j = 0; j < this.BaseScale.Length + 1; j++)
                {
                    FuzzyScaleComboBox new_fscb = new FuzzyScaleComboBox();
                    new_fscb.DropDownStyle = ComboBoxStyle.DropDownList;
                    new_fscb.FormattingEnabled = true;
                    // The last column binds the result scale and takes result-specific colours and
                    // preview size.
                    if (j == this.BaseScale.Length)
                    {
                        new_fscb.FuzzyScale = this.resultScale;
                    }
                    else
                    {

                        new_fscb.FuzzyScale = this.BaseScale[j];
                    }

                    new_fscb.Location = new System.Drawing.Point(fscb_x, fscb_y);
                    // The name encodes the 1-based rule number and 1-based column number, e.g.
                    // "fscb_23_2"; selectedIndexChanged decodes it.
                    new_fscb.Name = "fscb_" + (i+1) + "_" + (j + 1);

                    if (j == this.BaseScale.Length)
                    {
                        new_fscb.PreviewBackColor = this.fscb_result_previewBackColor;
                        new_fscb.PreviewColor = this.fscb_result_previewColor;
                        new_fscb.PreviewVisible = this.fscb_result_previewvisible;
                        new_fscb.ShowPreviewPanel = this.fscb_result_previewShowPanel;
                        new_fscb.PreviewSize = new Size(fscb_result_preview_width, fscb_result_preview_heigth);
                        new_fscb.BackColor = this.fscb_result_BackColor;
                    }
                    else
                    {
	                    new_fscb.PreviewBackColor = this.fscb_previewBackColor;
                        new_fscb.PreviewColor = this.fscb_previewColor;
                        new_fscb.PreviewVisible = this.fscb_previewvisible;
                        new_fscb.ShowPreviewPanel = this.fscb_previewShowPanel;
                        new_fscb.PreviewSize = new Size(fscb_preview_width, fscb_preview_heigth);
                        new_fscb.BackColor = this.fscb_BackColor;
                    }
                    new_fscb.Size = new System.Drawing.Size(this.fscb_width, this.fscb_height);
                    new_fscb.TabIndex = 0;
                    if (j == this.BaseScale.Length)
                    {
                        // Each rule must have at least BaseScale.Length input variables, or the
                        // else branch indexes past its array.
                        new_fscb.SelectedFuzzyNumber = this.BaseRules.Rules[i].OutputVariable;
                    }
                    else
                    {
                        new_fscb.SelectedFuzzyNumber = this.BaseRules.Rules[i].InputVariables[j];
                    }
                    // SelectionChangeCommitted fires only on a user choice, so assigning
                    // SelectedFuzzyNumber in code here and in edit_scale does not write back into
                    // the rules.
                    new_fscb.SelectionChangeCommitted += new EventHandler(selectedIndexChanged);

                    panel_controls.Add(new_fscb);

                    // The combo's index in the column's list equals its row on the current page.
                    sloupce[j].ComboBoxList.Add(new_fscb);

                    fscb_x = fscb_x + this.column_width + this.column_spacing + this.V_line_width + this.column_spacing;
                }
                #endregion

                // Both y values advance by the same row pitch, keeping each separator one
                // row_spacing above its row.
                y1 = y1 + row_height + this.row_spacing + this.H_line_width + this.row_spacing;
                y3 = y3 + H_line_width + this.row_spacing + this.row_height + this.row_spacing;
            }

            #endregion //spawn foreach rule

            #endregion //Spawn rows
            
            UpdateElseValue();

            // New controls are collected first and swapped in as one batch under SuspendLayout, so
            // panel1 lays out once.
            Control[] panel_control_list = panel_controls.ToArray();

            panel1.SuspendLayout();
            Control[] old_controls = new Control[this.panel1.Controls.Count];
            this.panel1.Controls.CopyTo(old_controls, 0);
            this.panel1.Controls.Clear();
            // Display runs from handlers of the old controls (a delete button's Click, the page
            // box's Leave while a rule control is being clicked), so they are disposed only after
            // the current event has been handled.
            MethodInvoker dispose_old = delegate
            {
                foreach (Control old in old_controls)
                {
                    if (old.Tag is ToolTip)
                        ((ToolTip)old.Tag).Dispose();
                    old.Dispose();
                }
            };
            // BeginInvoke needs a window handle. Before the control is created there is no event
            // in progress, so the old controls are disposed at once.
            if (IsHandleCreated) BeginInvoke(dispose_old);
            else dispose_old();
            this.panel1.Controls.AddRange(panel_control_list);
            panel1.ResumeLayout(false);

            // update_actual_page re-reads the page size from its combo, and update_pages_text
            // rewrites the "page / pages" box.
            update_actual_page();
            update_pages_text();

            checkWarning();

            this.Cursor = Cursors.Default;

            if (draw_notification)
                this.groupBox1.Controls.Remove(busy_label);
            // The label's font was created explicitly above, so it is disposed together with the
            // label.
            busy_label.Font.Dispose();
            busy_label.Dispose();

            panel1.PerformLayout();

            // Recomputes heights, the else height and the result panel for the node's current
            // inference type.
            updatePanel();

            // Setting SelectedIndex to a different value runs comboBox1_SelectedIndexChanged,
            // which raises InferenceTypeChanged and ChangesToSave and calls updatePanel again.
            if (this.EditedNode.inferenceType == FuzzyInferenceType.Mamdani)
            {
                this.comboBoxInferenceType.SelectedIndex = 0;
            }
            else if (this.EditedNode.inferenceType == FuzzyInferenceType.Sugeno)
            {
                this.comboBoxInferenceType.SelectedIndex = 1;
            }
            else if (this.EditedNode.inferenceType == FuzzyInferenceType.SugenoWOWA)
            {
                this.comboBoxInferenceType.SelectedIndex = 2;
            }
            else if (this.EditedNode.inferenceType == FuzzyInferenceType.SingleWinner)
            {
                this.comboBoxInferenceType.SelectedIndex = 3;
            }
            else if (this.EditedNode.inferenceType == FuzzyInferenceType.VotingByMultipleRules)
            {
                this.comboBoxInferenceType.SelectedIndex = 4;
            }
            else
            {
                // Thrown after the grid is already rebuilt; editorIsLoading is then left true.
                throw new ApplicationException("Unknown inference type.");
            }

            this.editorIsLoading = false;
        }

        /// <summary>
        /// Refreshes the tooltip from the button's current text, which SetResultVectorName can
        /// change after creation. Toggling Active makes the new text take effect.
        /// </summary>
        void btn_edit_col_MouseEnter(object sender, EventArgs e)
        {
            string ttip_text = ((Button)(sender)).Text + "\n" + Strings.strEditScale;
            ((ToolTip)(((Button)(sender)).Tag)).SetToolTip(((Button)(sender)), ttip_text);
            ((ToolTip)((Button)(sender)).Tag).Active = false;
            ((ToolTip)((Button)(sender)).Tag).Active = true;
        }

        /// <summary>
        /// Returns the 1-based numbers of columns whose scale has no values, joined with ", ", with
        /// the result column numbered BaseScales.Length + 1. With 3 inputs where input 2 and the
        /// result are empty, it returns "2, 4"; it returns an empty string when every scale has
        /// values.
        /// </summary>
        string UndefinedScales()
        {
            string equals = "";
            for (int i = 0; i < EditedNode.BaseScales.Length; i++)
            {
                if (this.EditedNode.BaseScales[i].Values.Length == 0)
                    equals = equals + (i+1).ToString()+", ";
            }
            if (this.EditedNode.FuzzyScale.Values.Length == 0)
                equals = equals + (EditedNode.BaseScales.Length+1).ToString()+", ";
            // Cuts off the trailing separator left by the loop.
            if(equals.LastIndexOf(", ")>=0)
                equals = equals.Remove(equals.LastIndexOf(", "));
            
            return equals;   
        }

        /// <summary>
        /// Undefined scales take precedence. The too-many-rules check runs only when every scale
        /// has values, because an empty scale would make the combination count 0.
        /// </summary>
        void checkWarning()
        {
            string undefined_scales = UndefinedScales();
            if (undefined_scales.Length>0)
            {
                l_warning.Visible = true;
                // Keeps the text up to the last colon and appends the current list, so repeated
                // calls replace the list instead of adding to it.
                this.message_notif_text2 = message_notif_text2.Remove(message_notif_text2.LastIndexOf(":"));
                message_notif_text2 = message_notif_text2 + ": " + undefined_scales;
                l_warning.Text = message_notif_text2;
            }
            else
            {
                // A complete base has exactly one rule per combination of input values, so more
                // rules than the product of the input scale sizes triggers the warning.
                if (spocitejPocetKombinaci() < this.EditedNode.BaseRules.RulesCount)
                {
                    l_warning.Text = message_notif_text;
                    l_warning.Visible = true;
                }
                else
                {
                    l_warning.Visible = false;
                }
            }
        }

        /// <summary>
        /// Rounds in place to DecimalPlaces + 1 digits; updateHeights later rounds each displayed
        /// value again to DecimalPlaces.
        /// </summary>
        void RoundH(double[] h)
        {
            for (int i = 0; i < h.Length;i++ )
            {
                h[i] = Math.Round(h[i], DecimalPlaces+1);
            }
        }

        /// <summary>
        /// Builds a crisp input rule from each child node's GetValue, asks the inference algorithm
        /// for one firing degree per rule of the whole base, and writes the else height and the
        /// heights of the rows on the current page.
        /// </summary>
        void updateHeights()
        {
            FuzzyRule inputs = new FuzzyRule(this.EditedNode.ChildNodes.Count);
            for (int i = 0; i < this.EditedNode.ChildNodes.Count; i++)
            {
                inputs.InputVariables[i] = new FuzzyNumber(this.EditedNode.ChildNodes[i].GetValue());
            }
            InferenceAlghorithm alg = new InferenceAlghorithm();
            alg.AndMethod = EditedNode.AndMethod;
            // h covers every rule in the base, not just the current page, so displayed rows are
            // looked up by absolute index.
            double[] h = alg.GetH(BaseRules, inputs);
            double elseH = alg.GetElseH(h, this.BaseRules.ElseValueType); // Rounded later
            // Uses the UI culture so the decimal separator matches the user's settings.
            this.textBoxElseH.Text = Math.Round(elseH, DecimalPlaces).ToString(Thread.CurrentThread.CurrentUICulture);
            
            if (h.Length > 0)
            {
                RoundH(h);
                for (int i = 0; i < radky.Count; i++)
                {
                    // Guards the absolute-index formula below against page 0.
                    if (this.actual_page == 0) 
                        this.actual_page=1;
                    // Row i on page p shows rule (p - 1) * lines_per_page + i; on page 2 at 10 per
                    // page, row 0 shows h[10].
                    double rlh = h[(this.actual_page - 1) * this.lines_per_page + i];
                    radky[i].H.Text = Math.Round(rlh, DecimalPlaces).ToString(Thread.CurrentThread.CurrentUICulture);
                }
            }
        }

        /// <summary>
        /// Computes a single-winner support for each value of the node's output scale and hands
        /// names and degrees to the classification panel, hiding the other two result panels.
        /// </summary>
        void updateSingleWinner()
        {
            FuzzyRule inputs = new FuzzyRule(this.EditedNode.ChildNodes.Count);
            for (int i = 0; i < this.EditedNode.ChildNodes.Count; i++)
            {
                inputs.InputVariables[i] = new FuzzyNumber(this.EditedNode.ChildNodes[i].GetValue());
            }
            updateHeights();
            InferenceAlghorithm alg = new InferenceAlghorithm();
            alg.AndMethod = EditedNode.AndMethod;
            double[] classificationSupport = alg.GetSingleWinnerDegrees(this.BaseRules, inputs, this.EditedNode.FuzzyScale);
            
            fuzzyClassificationResultsPanel1.ClassNames = this.EditedNode.FuzzyScale.GetValueNames();
            fuzzyClassificationResultsPanel1.ClassMembershipDegrees = classificationSupport;
            
            mamdaniPanel1.Visible = false;
            fuzzyPanelSugeno.Visible = false;
            fuzzyClassificationResultsPanel1.Visible = true;
        }

        /// <summary>
        /// Same as the single-winner view, but the degrees come from voting by multiple rules.
        /// </summary>
        void updateVotingByMultipleRules()
        {
            FuzzyRule inputs = new FuzzyRule(this.EditedNode.ChildNodes.Count);
            for (int i = 0; i < this.EditedNode.ChildNodes.Count; i++)
            {
                inputs.InputVariables[i] = new FuzzyNumber(this.EditedNode.ChildNodes[i].GetValue());
            }
            updateHeights();
            InferenceAlghorithm alg = new InferenceAlghorithm();
            alg.AndMethod = EditedNode.AndMethod;
            double[] classificationSupport = alg.GetVotingByMultipleRulesDegrees(this.BaseRules, inputs, this.EditedNode.FuzzyScale);
            
            fuzzyClassificationResultsPanel1.ClassNames = this.EditedNode.FuzzyScale.GetValueNames();
            fuzzyClassificationResultsPanel1.ClassMembershipDegrees = classificationSupport;
            
            mamdaniPanel1.Visible = false;
            fuzzyPanelSugeno.Visible = false;
            fuzzyClassificationResultsPanel1.Visible = true;
        }

        /// <summary>
        /// Shows every value of the node's output scale in the Sugeno panel, labelled with its name
        /// and its Sugeno weight for the current inputs.
        /// </summary>
        void updateSugeno()
        {
            FuzzyRule inputs = new FuzzyRule(this.EditedNode.ChildNodes.Count);
            for (int i = 0; i < this.EditedNode.ChildNodes.Count; i++)
            {
                inputs.InputVariables[i] = new FuzzyNumber(this.EditedNode.ChildNodes[i].GetValue());
            }
            updateHeights();
            this.fuzzyPanelSugeno.Clear();
            this.mamdaniPanel1.Visible = false;
            this.fuzzyClassificationResultsPanel1.Visible = false;
            this.fuzzyPanelSugeno.Visible = true;

            InferenceAlghorithm alg = new InferenceAlghorithm();
            alg.AndMethod = EditedNode.AndMethod;

            string text = "";
            double[] weights = alg.GetSugenoWeights(this.BaseRules, inputs, this.EditedNode.FuzzyScale);
            for (int i = 0; i < this.EditedNode.FuzzyScale.Values.Length; i++)
            {
                double weight = 0;
                if(weights!=null)
                    weight = Math.Round(weights[i], DecimalPlaces);
                text = this.EditedNode.FuzzyScale.Values[i].Name + "\n" + weight.ToString(Thread.CurrentThread.CurrentUICulture);
                this.fuzzyPanelSugeno.AddObject(this.EditedNode.FuzzyScale.Values[i].Number,text);
            }
           
        }

        /// <summary>
        /// Like updateSugeno, but the Sugeno weights are re-weighted with the node's WOWA weights
        /// before display. It indexes the weights with the loop over EditedNode.FuzzyScale while
        /// passing resultScale; SetBase and edit_scale keep both pointing to the same scale.
        /// </summary>
        void updateSugenoWOWA()
        {
            FuzzyRule inputs = new FuzzyRule(this.EditedNode.ChildNodes.Count);
            for (int i = 0; i < this.EditedNode.ChildNodes.Count; i++)
            {
                inputs.InputVariables[i] = new FuzzyNumber(this.EditedNode.ChildNodes[i].GetValue());
            }
            updateHeights();
            this.fuzzyPanelSugeno.Clear();
            this.mamdaniPanel1.Visible = false;
            this.fuzzyClassificationResultsPanel1.Visible = false;
            this.fuzzyPanelSugeno.Visible = true;

            InferenceAlghorithm alg = new InferenceAlghorithm();
            alg.AndMethod = EditedNode.AndMethod;

            string text = "";
            double[] sugWeights = alg.GetSugenoWeights(this.BaseRules, inputs, this.EditedNode.FuzzyScale);
            double[] weights = null;

            // The WOWA step runs only when Sugeno weights exist; otherwise all labels show 0.
            if (sugWeights != null)
                weights = alg.GetSugenoWOWAWeights(sugWeights, EditedNode.SugenoWOWAWeights.ToDoublesArray(), resultScale);
            
            for (int i = 0; i < this.EditedNode.FuzzyScale.Values.Length; i++)
            {
                double weight = 0;
                if (weights != null)
                    weight = Math.Round(weights[i], DecimalPlaces);
                text = this.EditedNode.FuzzyScale.Values[i].Name + "\n" + weight.ToString(Thread.CurrentThread.CurrentUICulture);
                this.fuzzyPanelSugeno.AddObject(this.EditedNode.FuzzyScale.Values[i].Number, text);
            }

        }

        /// <summary>
        /// True only when both numbers are non-null and have the same significant points compared
        /// exactly in order; two nulls also give false.
        /// </summary>
        bool IsEqualFuzzyNumber(LinearFuzzyNumber f1, LinearFuzzyNumber f2)
        {
            if (f1 != null && f2 != null)
            {
                if (f1.SignificantPoints.Length == f2.SignificantPoints.Length)
                {
                    for (int i = 0; i < f1.SignificantPoints.Length; i++)
                    {
                        if (f1.SignificantPoints[i] != f2.SignificantPoints[i])
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cuts each rule's output at that rule's height, adds the else value cut at the else
        /// height, and shows the combined Mamdani set over the node's output scale.
        /// </summary>
        void updateMamdani()
        {
            this.fuzzyPanelSugeno.Clear();
            this.mamdaniPanel1.Clear();
            this.fuzzyPanelSugeno.Visible = false;
            this.fuzzyClassificationResultsPanel1.Visible = false;
            this.mamdaniPanel1.Visible = true;

            InferenceAlghorithm alg = new InferenceAlghorithm();
            alg.AndMethod = EditedNode.AndMethod;

            FuzzyRule inputs = new FuzzyRule(this.EditedNode.ChildNodes.Count);
            for (int i = 0; i < this.EditedNode.ChildNodes.Count; i++)
            {
                inputs.InputVariables[i] = new FuzzyNumber(this.EditedNode.ChildNodes[i].GetValue());
            }

            // Heights are computed here for the set and again inside updateHeights for the labels.
            double[] h = alg.GetH(BaseRules, inputs);

            double elseH = alg.GetElseH(h, this.BaseRules.ElseValueType);

            updateHeights();
            
            // One slot per rule plus a final slot for the else value.
            CuttedFuzzyNumber[] values = new CuttedFuzzyNumber[h.Length + 1];
            for (int i = 0; i < h.Length; i++)
            {
                // Reads rules from EditedNode.BaseRules while h came from BaseRules; both refer to
                // the same base, so indices match.
                values[i] = new CuttedFuzzyNumber(EditedNode.BaseRules.Rules[i].OutputVariable.GetLinearFuzzyNumber(), h[i]);
            }
            values[h.Length] = new CuttedFuzzyNumber(EditedNode.BaseRules.ElseValue.GetLinearFuzzyNumber(), elseH);

            MamdaniSet set = new MamdaniSet(values);
            this.mamdaniPanel1.FuzzyScale = EditedNode.FuzzyScale;
            this.mamdaniPanel1.MamdaniSet = set;
            set.Centre();//need for correct value visualisation
        }

        /// <summary>
        /// Binds the editor to a node by reference, without copying. BaseScale becomes the node's
        /// own BaseScales array, and the child scales are written into it, which requires at least
        /// ChildNodes.Count elements. Display is not called here.
        /// </summary>
        public void SetBase(InferenceNode edited_node)
        {
            this.EditedNode = edited_node;
            this.BaseRules = edited_node.BaseRules;

            this.BaseScale = edited_node.BaseScales;

            for (int i = 0; i < edited_node.ChildNodes.Count; i++)
            {
                this.BaseScale[i] = edited_node.ChildNodes[i].FuzzyScale;
            }

            this.resultScale = edited_node.FuzzyScale;
            edited_node.FuzzyScale = this.resultScale;
        }

        /// <summary>
        /// The last header button belongs to the result column. Before the first Display there are
        /// no columns and nothing changes.
        /// </summary>
        public void SetResultVectorName(string name)
        {
            if (this.sloupce.Count > 0)
            {
                this.sloupce[this.sloupce.Count - 1].Edit.Text = name;
            }
        }

        // Calls when the comboBoxes selectedItem changes
        private void selectedIndexChanged(object sender, EventArgs e)
        {
            // For "fscb_23_2", first_underline is 5 and second_underline is 7, giving rule_index
            // 23 and column index 2.
            string name = ((FuzzyScaleComboBox)sender).Name;
            int first_underline = 1+name.IndexOf("_");
            int second_underline = name.LastIndexOf("_");

            int rule_index = int.Parse(name.Substring(first_underline, second_underline - first_underline));

            int row_index = rule_index;
            // Maps the absolute rule number to its row on the page. Rule 23 at 10 per page goes
            // 23, 13, 3, so row 3. An exact multiple such as rule 20 stops at 10, the last row,
            // rather than 0.
            while (row_index > 0 && row_index > this.lines_per_page) // Editing other pages than actual_page
            {
                row_index = row_index - this.lines_per_page;
            }

            int index = int.Parse(name.Substring(second_underline+1));
            
            // Columns up to the input count write an input variable; the remaining column writes
            // the output. The input count is read from the first rule.
            if (index-1 < this.BaseRules.Rules[0].InputVariables.Length)
            {
                // Both assignments normally target the same rule object, because BaseRules and
                // EditedNode.BaseRules refer to one base.
                this.BaseRules.Rules[rule_index - 1].InputVariables[index - 1] = sloupce[index-1].ComboBoxList[row_index - 1].SelectedFuzzyNumber;
                this.EditedNode.BaseRules.Rules[rule_index - 1].InputVariables[index - 1] = sloupce[index - 1].ComboBoxList[row_index - 1].SelectedFuzzyNumber;
            }
            else
            {
                this.BaseRules.Rules[rule_index-1].OutputVariable = sloupce[index-1].ComboBoxList[row_index - 1].SelectedFuzzyNumber;
                this.EditedNode.BaseRules.Rules[rule_index - 1].OutputVariable = sloupce[index - 1].ComboBoxList[row_index - 1].SelectedFuzzyNumber;
            }

            // Recomputes heights and the result panel before listeners are told about the change.
            updatePanel();
            OnSelectedItemChanged(this, ((FuzzyScaleComboBox)sender));
            OnChangesToSave(this, EventArgs.Empty);
        }

        /// <summary>
        /// The button name ends with the absolute 1-based rule number, so "btn_del_row_21" removes
        /// index 20. The rules array is rebuilt without that entry, and the current page is clamped
        /// to the new page count.
        /// </summary>
        void del_row(Object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            int index = (int.Parse(name.Substring(name.LastIndexOf('_') + 1)) - 1);

            FuzzyRule[] rules = new FuzzyRule[this.BaseRules.RulesCount - 1];
            int temp_index = 0;

            for (int i = 0; i < this.BaseRules.RulesCount; i++)
            {
                if (i != index)
                {
                    rules[temp_index] = this.BaseRules.Rules[i];
                    temp_index++;
                }
            }

            this.BaseRules.Rules = rules;
            this.EditedNode.BaseRules = this.BaseRules;
            // With 21 rules at 10 per page on page 3, deleting one leaves 20 rules and 2 pages, so
            // the view moves to page 2. Deleting the last rule gives 0 pages, and the page is then
            // raised to 1.
            int pages = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
            if(this.actual_page > pages)
                this.actual_page = pages;
            if (this.actual_page < 1)
                this.actual_page = 1;

            // Display replaces this button while its Click is running; the deferred dispose in
            // Display avoids destroying it mid-event.
            this.Display(this.actual_page);

            checkWarning();
            OnRowDeleted(this, null);
            OnChangesToSave(this, null);
        }

        /// <summary>
        /// Finds the column whose header button was clicked and edits its scale in a modal
        /// FuzzyVariableEditor. Cancel leaves everything unchanged. On OK the new scale replaces
        /// the old one and every rule value in that column is re-approximated to the nearest item
        /// of the new scale.
        /// </summary>
        void edit_scale(Object sender, EventArgs e)
        {
            FuzzyScale scale = new FuzzyScale("blah", null);
            string name = ((Button)sender).Name;
            for (int i = 0; i < this.sloupce.Count; i++)
            {
                if (this.sloupce[i].Edit.Name == name)
                {
                    scale = this.sloupce[i].Scale;
                    FuzzyVariableEditor ffe = new FuzzyVariableEditor();
                    ffe.FileName = this.sloupce[i].Edit.Text;
                    ffe.SetFuzzyScale(scale);
                    ffe.ShowDialog();
                    if (ffe.DialogResult == DialogResult.Cancel)
                    {
                        ffe.Dispose();
                        return;
                    }
                    scale = ffe.GetFuzzyScale();
                    ffe.Dispose();
                    // The last column is the result. Each rule's output that is not Unknown is
                    // replaced by the simple linguistic approximation in the new scale, so rules
                    // keep referring to values that exist in it.
                    if (i == this.sloupce.Count - 1)
                    {
                        this.resultScale = scale;
                        this.EditedNode.FuzzyScale = scale;
                        for (int j = 0; j < EditedNode.BaseRules.Rules.Length;j++)
                        {
                            if(!EditedNode.BaseRules.Rules[j].OutputVariable.EqualsUnknown())
                            {
                                LinguisticApproximation la = new LinguisticApproximation(scale, EditedNode.BaseRules.Rules[j].OutputVariable);
                                FuzzyScaleItem fsi = la.ComputeSimple();
                                EditedNode.BaseRules.Rules[j].OutputVariable = fsi.ToFuzzyNumber();
                                this.BaseRules.Rules[j].OutputVariable = EditedNode.BaseRules.Rules[j].OutputVariable;
                            }
                        }
                    }
                    else
                    {
                        // An input column updates both the editor's array and the child node's
                        // scale, then re-approximates that input of every rule.
                        this.BaseScale[i] = scale;
                        this.EditedNode.ChildNodes[i].FuzzyScale = scale;
                        for (int j = 0; j < EditedNode.BaseRules.Rules.Length; j++)
                        {
                            if (!EditedNode.BaseRules.Rules[j].InputVariables[i].EqualsUnknown())
                            {
                                LinguisticApproximation la = new LinguisticApproximation(scale, EditedNode.BaseRules.Rules[j].InputVariables[i]);
                                FuzzyScaleItem fsi = la.ComputeSimple();
                                EditedNode.BaseRules.Rules[j].InputVariables[i] = fsi.ToFuzzyNumber();
                                this.BaseRules.Rules[j].InputVariables[i] = EditedNode.BaseRules.Rules[j].InputVariables[i];
                            }
                        }
                    }
                    // The column entry is read, its scale replaced and the entry stored back into
                    // the list.
                    FuzzyBaseRuleColum frc = sloupce[i];
                    frc.Scale = scale;
                    sloupce[i] = frc;

                    // Only the combos of the current page exist. Each is rebound to the new scale
                    // and reselects its rule's re-approximated value, using the page offset to
                    // find the rule.
                    for (int j = 0; j < sloupce[i].ComboBoxList.Count; j++)
                    {
                        FuzzyBaseRuleColum col = sloupce[i];
                        col.ComboBoxList[j].FuzzyScale = scale;
                        if (i == this.BaseScale.Length)
                        {
                            col.ComboBoxList[j].SelectedFuzzyNumber = this.BaseRules.Rules[(this.actual_page - 1) * this.lines_per_page + j].OutputVariable;
                        }
                        else
                        {
                            col.ComboBoxList[j].SelectedFuzzyNumber = this.BaseRules.Rules[(this.actual_page - 1) * this.lines_per_page + j].InputVariables[i];
                        }
                    }

                    // Only a result scale change resynchronises the WOWA weights and redraws the
                    // result panel here.
                    if (i == (this.sloupce.Count - 1))
                    {
                        ResultScaleChanged(this, scale);
                        updatePanel();
                    }

                    checkWarning();
                    OnFuzzyScaleEdited(this, scale);
                    OnChangesToSave(this, null);
                }
            }
            ((ToolTip)((Button)(sender)).Tag).Active = false;
            ((ToolTip)((Button)(sender)).Tag).Active = true;
        }

        /// <summary>
        /// Appends a rule whose inputs and output are all Unknown, then shows the last page where
        /// it lands. At 10 per page, going from 20 to 21 rules shows page 3.
        /// </summary>
        void btn_add_row_Click(object sender, EventArgs e)
        {
            FuzzyNumber[] arg = new FuzzyNumber[this.BaseScale.Length];
            for (int i = 0; i < this.BaseScale.Length; i++)
            {
                arg[i] = FuzzyNumber.Unknown;
            }
            FuzzyRule rule = new FuzzyRule(arg, FuzzyNumber.Unknown);
            this.BaseRules.AddRule(rule);
            this.EditedNode.BaseRules = this.BaseRules;
            int max_strany = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
            this.actual_page = max_strany;
            this.Display(max_strany);

            checkWarning();
            OnRowAdded(this, null);
            OnChangesToSave(this, null);

        }

        /// <summary>
        /// Lets a host trigger generation with the same confirmations as the button.
        /// </summary>
        public void CreateCriteriaCombinations()
        {
            this.buttonCombinations_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Asks before replacing an existing base, then asks again when more than 1000 rules would
        /// be generated. Either refusal aborts without changes.
        /// </summary>
        void buttonCombinations_Click(object sender, EventArgs e)
        {
            string issueCaption = Strings.strCreateCombinations;

            // Counted on the same scale list that generation uses, so empty input scales are
            // counted the same way in both.
            int combinations_count = FuzzyRuleBase.GetCombinationsCount(getInputScales());

            if (this.EditedNode.BaseRules.RulesCount>0)
            {
                string issueText = Strings.strCombinationsWillDeleteTheBase;
                if (MessageBox.Show(issueText, issueCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                } 
            }

            if (combinations_count > 1000)
            {
                string issueText = string.Format(Strings.strCombinationsWillBeTimeConsuming, combinations_count);
                if (MessageBox.Show(issueText, issueCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            
            vytvoriKombinace();
            OnChangesToSave(this, null);
        }

        /// <summary>
        /// Returns one scale per input column. An empty scale is replaced by a one-item scale
        /// holding the Unknown value.
        /// </summary>
        private List<FuzzyScale> getInputScales()
        {
            List<FuzzyScale> fs_list = new List<FuzzyScale>();
            for (int i = 0; i < BaseScale.Length; i++)
            {
                if (BaseScale[i].Values.Length > 0)
                {
                    fs_list.Add(BaseScale[i]);
                }
                else
                {
                    fs_list.Add(new FuzzyScale("", new NamedFuzzyNumber[] { new NamedFuzzyNumber(Strings.strUnknownValueItem, FuzzyNumber.Unknown) }));
                }
            }
            return fs_list;
        }

        /// <summary>
        /// Replaces the base with a new object holding all combinations, re-links the node, and
        /// shows page 1 (Display treats 0 as page 1).
        /// </summary>
        private void vytvoriKombinace()
        {
            BaseRules = FuzzyRuleBase.MakeCombinations(this.getInputScales());

            EditedNode.BaseRules = BaseRules;
            this.Display(0);

            OnCombinationsMade(this, null);
        }

        /// <summary>
        /// Product of the value counts of all columns except the last, result column. Scales of 3,
        /// 4 and 2 values give 24; any empty input scale gives 0.
        /// </summary>
        int spocitejPocetKombinaci()
        {
            int pocet = 1;
            for (int i = 0; i < sloupce.Count - 1; i++)
            {
                pocet = pocet * ((FuzzyScale)sloupce[i].Scale).Values.Length;
            }
            return pocet;
        }

        /// <summary>
        /// Maps the selected index to an inference type and raises the event. This handler does not
        /// assign EditedNode.inferenceType; the final updatePanel uses whatever type the node holds
        /// after the InferenceTypeChanged subscribers have run.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex == 0)
            {
                buttonEditWeights.Visible = false;
                OnInferenceTypeChanged(this, FuzzyInferenceType.Mamdani);
                OnChangesToSave(this, null);
            }
            else if (((ComboBox)sender).SelectedIndex == 1)
            {
                buttonEditWeights.Visible = false;
                OnInferenceTypeChanged(this, FuzzyInferenceType.Sugeno);
                OnChangesToSave(this, null);
            }
            else if (((ComboBox)sender).SelectedIndex == 2)
            {
                // Same weight synchronisation as ResultScaleChanged, done before the weights
                // button is shown.
                if (this.EditedNode.SugenoWOWAWeights == null || this.EditedNode.SugenoWOWAWeights.Count != this.resultScale.Values.Length)
                {
                    this.EditedNode.SugenoWOWAWeights = CrispWeights.GetUniformWeights(resultScale.Values.Length);
                    this.EditedNode.SugenoWOWAWeights.CorrectWeights();
                }
                buttonEditWeights.Visible = true;

                OnInferenceTypeChanged(this, FuzzyInferenceType.SugenoWOWA);
                OnChangesToSave(this, null);
            }
            else if (((ComboBox)sender).SelectedIndex == 3)
            {
                buttonEditWeights.Visible = false;
                OnInferenceTypeChanged(this, FuzzyInferenceType.SingleWinner);
                OnChangesToSave(this, null);
            }
            else if (((ComboBox)sender).SelectedIndex == 4)
            {
                buttonEditWeights.Visible = false;
                OnInferenceTypeChanged(this, FuzzyInferenceType.VotingByMultipleRules);
                OnChangesToSave(this, null);
            }
            this.updatePanel();
        }

        /// <summary>
        /// Setting the first page-size item raises the page-size handler, which redisplays. The
        /// item texts must parse as integers.
        /// </summary>
        void UserControl2_Load(object sender, EventArgs e)
        {
            ToolTip ttip = new ToolTip();

            ttip.SetToolTip(button1, Strings.strCreateCombinations);
            ttip.SetToolTip(buttonShowDetails, Strings.strShowExpertSystemDetails);
            ttip.SetToolTip(btn_new_base, btn_new_base_tooltip_text);

            this.cb_lines_per_page.SelectedIndex = 0;
            this.lines_per_page = int.Parse(this.cb_lines_per_page.SelectedItem.ToString());
        }

        /// <summary>
        /// A new page size keeps the first visible rule on screen, then redisplays.
        /// </summary>
        private void cb_lines_per_page_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_actual_page();
            update_pages_text();
            this.Display(actual_page);

        }

        /// <summary>
        /// Page buttons change the page only when a move is possible and redisplay only then.
        /// </summary>
        private void btn_first_Click(object sender, EventArgs e)
        {
            if (this.actual_page > 1)
            {
                this.actual_page = 1;
                this.Display(1);
            }
        }
        /// <summary>
        /// With no rules the page count is 0, so this does nothing.
        /// </summary>
        private void btn_last_Click(object sender, EventArgs e)
        {
            int strany = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
            if (this.actual_page < strany)
            {
                this.actual_page = strany;
                this.Display(strany);
            }
        }
        private void btn_prew_Click(object sender, EventArgs e)
        {
            if (this.actual_page - 1 > 0)
            {
                this.actual_page--;
                this.Display(actual_page);
            }
        }
        private void btn_next_Click(object sender, EventArgs e)
        {
            int strany = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
            if (this.actual_page + 1 <= strany)
            {
                this.actual_page++;
                this.Display(actual_page);
            }
        }

        /// <summary>
        /// Keeps the page box in the form "current / total". It replaces the part before and after
        /// the last " / " in the existing text; with no rules the total shows as 1.
        /// </summary>
        private void update_pages_text()
        {
            if (this.actual_page == 0)
            {
                this.actual_page++;
            }
            this.tb_page.Text = this.actual_page + this.tb_page.Text.Substring(this.tb_page.Text.LastIndexOf(" / "));

            int strany = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
            if (strany == 0)
            {
                strany++;
            }
            this.tb_page.Text = this.tb_page.Text.Substring(0, this.tb_page.Text.LastIndexOf(" / ") + 3) + strany;
        }

        /// <summary>
        /// Converts the current page to the new page size by keeping the first shown rule visible.
        /// Page 3 at 10 per page shows rule 21 first; with 20 per page, (21 - 1) / 20 + 1 = 2, so
        /// page 2.
        /// </summary>
        private void update_actual_page()
        {
            int strany = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
            if (this.actual_page == 0)
            {
                this.actual_page++;
            }

            int selected_row = (this.lines_per_page * (this.actual_page - 1)) + 1;

            if (cb_lines_per_page.SelectedItem == null)
            {
                // With no selection, item 1 is chosen; setting SelectedIndex raises the page-size
                // handler.
                cb_lines_per_page.SelectedIndex = 1;
            }
            this.lines_per_page = int.Parse(cb_lines_per_page.SelectedItem.ToString());

            this.actual_page = (int)Math.Round((selected_row - 1) / lines_per_page + 1.0, 0);
        }

        /// <summary>
        /// Enter commits the typed page number, like leaving the box.
        /// </summary>
        private void tb_page_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.change_page();
            }
        }

        private void tb_page_Leave(object sender, EventArgs e)
        {
            this.change_page();
        }

        /// <summary>
        /// Accepts either a bare number or "n / m" in the page box and shows that page if it lies
        /// within 1 to the page count. A bare number is first rewritten to "n / total". Any parse
        /// failure or out-of-range page is caught, and the box is restored to the current page
        /// without redisplaying.
        /// </summary>
        private void change_page()
        {
            int stara_rada = this.actual_page;
            try
            {
                int index = tb_page.Text.LastIndexOf(" / ");
                int strany = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
                if (strany == 0)
                {
                    strany = 1;
                }
                int new_page = 1;

                if (index == -1)
                {
                    new_page = int.Parse(tb_page.Text);
                    this.tb_page.Text = new_page.ToString() + " / " + strany.ToString();
                }

                new_page = int.Parse(this.tb_page.Text.Substring(0, this.tb_page.Text.LastIndexOf(" / ")));

                if (new_page > 0 && new_page <= strany)
                {
                    this.actual_page = new_page;
                    this.Display(new_page);
                    tb_page.SelectedText = "";
                }
                else
                {
                    // Out-of-range pages share the same restore path as parse errors.
                    throw new Exception();
                }
            }
            catch
            {
                int strany = (int)Math.Ceiling((double)this.BaseRules.RulesCount / (double)this.lines_per_page);
                if (strany == 0)
                {
                    strany++;
                }

                if (this.actual_page == 0)
                {
                    actual_page++;
                }
                this.tb_page.Text = this.actual_page.ToString() + " / " + strany.ToString();
                // actual_page may have been raised from 0 only for the text, so its earlier value
                // is put back.
                actual_page = stara_rada;
            }
        }

        /// <summary>
        /// Lets a host clear the base with the same confirmation as the button.
        /// </summary>
        public void ClearBase()
        {
            btn_new_base_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Asks for confirmation only when rules exist; an empty base is replaced silently. Both
        /// paths install a fresh FuzzyRuleBase, so settings stored in the base object are also
        /// reset to that type's defaults.
        /// </summary>
        private void btn_new_base_Click(object sender, EventArgs e)
        {
            string issueText, issueCaption;

            if (this.EditedNode.BaseRules.RulesCount > 0)
            {
                issueText = Strings.strDoYouWantToDeleteTheBase;
                issueCaption = Strings.strDeleteAllRules;
                if (DialogResult.Yes == MessageBox.Show(issueText, issueCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.BaseRules = new FuzzyRuleBase();
                    this.EditedNode.BaseRules = this.BaseRules;
                    actual_page = 1;
                    this.Display(actual_page);
                    OnChangesToSave(this,EventArgs.Empty);
                }
            }
            else
            {
                this.BaseRules = new FuzzyRuleBase();
                this.EditedNode.BaseRules = this.BaseRules;
                actual_page = 1;
                this.Display(actual_page);
                OnChangesToSave(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Loads a rule base from XML and installs it. A file without rules clears the base
        /// instead, which asks first if rules exist. Read and parse errors propagate to the caller.
        /// </summary>
        public void LoadBaseFromFile(string FileName)
        {
            string xmlInput = System.IO.File.ReadAllText(FileName);
            FuzzyRuleBase loaded = FuzzyRuleBase.LoadFromXml(xmlInput);
            if (loaded.Rules.Length == 0)
            {
                btn_new_base_Click(this, EventArgs.Empty);
                return;
            }
            // Only the first rule's length is compared with the editor's column count.
            if (BaseScale.Length != loaded.Rules[0].Length)
            {
                if (MessageBox.Show(Strings.errWeightsAreNotCompatibileContinue, Strings.errError, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    // prijmout a doplnit pocet sloupcu
                    for (int i = 0; i < loaded.RulesCount; i++)
                    {
                        // Each rule is rebuilt with exactly BaseScale.Length inputs: extra inputs
                        // are dropped and missing ones become Unknown. A rule with 2 inputs loaded
                        // into 3 columns gets Unknown as its third input.
                        FuzzyRule rule = new FuzzyRule(this.BaseScale.Length);
                        rule.OutputVariable = loaded.Rules[i].OutputVariable;
                        for (int j = 0; j < rule.InputVariables.Length; j++)
                        {
                            if (j < loaded.Rules[i].Length)
                            {
                                rule.InputVariables[j] = loaded.Rules[i].InputVariables[j];
                            }
                            else
                            {
                                rule.InputVariables[j] = FuzzyNumber.Unknown;
                            }
                        }
                        loaded.Rules[i] = rule;
                    }
                }
            }
            // The loaded object replaces the current base for both the editor and the node,
            // including whatever else value the file held.
            this.BaseRules = loaded;
            this.EditedNode.BaseRules = loaded;
            this.Display(0);
        }

        /// <summary>
        /// Dialog-driven load. Errors are shown in a message box, and ChangesToSave is raised only
        /// after a successful load.
        /// </summary>
        public void LoadBaseFromFile()
        {
            if (this.openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            try
            {
                LoadBaseFromFile(this.openFileDialog1.FileName);
                OnChangesToSave(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + ex.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            this.LoadBaseFromFile();
        }

        /// <summary>
        /// Serialises the current base to an XML string and writes it to the file, replacing any
        /// existing content. Write errors propagate to the caller.
        /// </summary>
        public void SaveBaseToFile(string FileName)
        {
            StringWriter strWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(strWriter);
            //Formátuje xml tak ze budou elementy odsazeny. Bez tohoto formátování pise element za element na jeden rádek
            xmlWriter.Formatting = Formatting.Indented;

            xmlWriter.WriteStartDocument();
            this.BaseRules.SaveToXml(xmlWriter);
            xmlWriter.WriteEndDocument();

            System.IO.File.WriteAllText(FileName, strWriter.ToString());
        }

        /// <summary>
        /// Proposes the node's name as the file name and reports save errors in a message box.
        /// </summary>
        public void SaveBaseToFile()
        {
            this.saveFileDialog1.FileName = this.EditedNode.Name;
            
            if (this.saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            try
            {
                this.SaveBaseToFile(this.saveFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Strings.errSavingFile + "\n\n" + ex.Message, Strings.errError, MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveBaseToFile();
        }

        /// <summary>
        /// Dispatches on the node's inference type. Every branch also refreshes the height labels
        /// through updateHeights.
        /// </summary>
        void updatePanel()
        {
            if (this.EditedNode.inferenceType == FuzzyInferenceType.Mamdani)
            {
                updateMamdani();
            }
                
            else if (this.EditedNode.inferenceType == FuzzyInferenceType.Sugeno)
            {
                updateSugeno();
            }
                
            else if (this.EditedNode.inferenceType == FuzzyInferenceType.SugenoWOWA)
            {
                updateSugenoWOWA();
            }
            else if (this.EditedNode.inferenceType == FuzzyInferenceType.SingleWinner)
            {
                updateSingleWinner();
            }
            else if (this.EditedNode.inferenceType == FuzzyInferenceType.VotingByMultipleRules)
            {
                updateVotingByMultipleRules();
            }
            else
            {
                throw new ApplicationException("Unknown inference type.");
            }

        }

        /// <summary>
        /// Ignored while Display is rebuilding, so programmatic changes during a rebuild raise no
        /// events.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (editorIsLoading)
                return;
            updatePanel();
            // A new empty combo box is passed because the change is not tied to any grid cell.
            OnSelectedItemChanged(this,new FuzzyScaleComboBox());
            OnChangesToSave(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Fills the details dialog from the current inputs: the rule count, the number of rules
        /// with height above 0, the largest height, and the centre and uncertainty of the result.
        /// Classification support and consensus come from voting degrees for the voting type and
        /// single-winner degrees otherwise.
        /// </summary>
        public void ShowDetailsDialog(object sender,EventArgs e)
        {
            FuzzyBaseEditorDetails dialog = new FuzzyBaseEditorDetails();
            dialog.labelCountOfRules.Text = this.EditedNode.BaseRules.RulesCount.ToString();

            InferenceAlghorithm alg = new InferenceAlghorithm();
            alg.AndMethod = EditedNode.AndMethod;
            FuzzyRule inputs = new FuzzyRule(this.EditedNode.ChildNodes.Count);
            for (int i = 0; i < this.EditedNode.ChildNodes.Count; i++)
            {
                inputs.InputVariables[i] = new FuzzyNumber(this.EditedNode.ChildNodes[i].GetValue());
            }
            double[] h = alg.GetH(BaseRules, inputs);
            
            // Starting at 0 means an empty base reports 0 fired rules and a maximal height of 0.
            double maxH = 0;
            int firedRules = 0;
            foreach (double HValue in h)
            {
                double t = (double)HValue;
                if (t > maxH)
                    maxH = t;
                if (t > 0)
                    firedRules++;
            }
            
            dialog.labelFiredRules.Text = firedRules.ToString();
            dialog.labelMaximalH.Text = Math.Round(maxH, Settings.MembershipValueRoundTo).ToString(Thread.CurrentThread.CurrentUICulture);
            
            FuzzyObject resultObj;
            if (this.EditedNode.inferenceType == FuzzyInferenceType.Mamdani)
            {
                // For Mamdani this uses the set that updateMamdani last stored in the panel, so it
                // reflects the most recent panel refresh.
                resultObj = this.mamdaniPanel1.MamdaniSet;
            }
            else
            {
                resultObj = this.EditedNode.GetValue();
            }

            dialog.labelCenterOfGravity.Text = Math.Round(resultObj.Centre(), Settings.SignificantPointsRoundTo).ToString(Thread.CurrentThread.CurrentUICulture);
            
            dialog.labelUncertainty.Text = Math.Round(resultObj.Uncertainity(), Settings.SignificantPointsRoundTo).ToString(Thread.CurrentThread.CurrentUICulture);
            
            double[] classificationSupport;
            if (this.EditedNode.inferenceType == FuzzyInferenceType.VotingByMultipleRules)
            {
                classificationSupport = alg.GetVotingByMultipleRulesDegrees(this.EditedNode.BaseRules, inputs,this.EditedNode.FuzzyScale);
            }
            else
            {
                classificationSupport = alg.GetSingleWinnerDegrees(this.EditedNode.BaseRules, inputs, this.EditedNode.FuzzyScale);
            }
            
            double classSupport = alg.GetClassificationSupport(classificationSupport);
            double classConsensus = alg.GetClassificationConsensus(classificationSupport);

            dialog.labelClassificationSupport.Text = Math.Round(classSupport, Settings.MembershipValueRoundTo).ToString(Thread.CurrentThread.CurrentUICulture);
            dialog.labelClassificationConfidence.Text = Math.Round(classConsensus, Settings.MembershipValueRoundTo).ToString(Thread.CurrentThread.CurrentUICulture);

            dialog.ShowDialog();
            dialog.Dispose();
        }

        /// <summary>
        /// Edits the node's Sugeno WOWA weights in a modal dialog, with the result scale's value
        /// names as labels. Only OK copies the edited weights back, redraws the panel and raises
        /// the change events.
        /// </summary>
        private void buttonEditWeights_Click(object sender, EventArgs e)
        {
            FuzzyBaseWeightsEditor dialog = new FuzzyBaseWeightsEditor();

            dialog.NodeName = this.EditedNode.Name;
            dialog.WeightNames = this.resultScale.GetValueNames();
            dialog.FuzzyPanelStyles = this.mamdaniPanel1.Style;
            dialog.EditedWeights = this.EditedNode.SugenoWOWAWeights;

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                dialog.Dispose();
                return;
            }
            
            this.EditedNode.SugenoWOWAWeights = dialog.EditedWeights;
            dialog.Dispose();

            updatePanel();

            OnSelectedItemChanged(this, new FuzzyScaleComboBox());
            OnChangesToSave(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the rule base's else value as its simple linguistic approximation in the node's
        /// output scale, or the Unknown label when it is Unknown.
        /// </summary>
        void UpdateElseValue()
        {
            if (this.EditedNode.BaseRules.ElseValue.EqualsUnknown())
            {
                this.textBoxElseValue.Text = Strings.strUnknownValueItem;
            }
            else
            {
                LinguisticApproximation approximation = new LinguisticApproximation(EditedNode.FuzzyScale, EditedNode.BaseRules.ElseValue);
                this.textBoxElseValue.Text = approximation.ComputeSimple().ToString();
            }
        }

        /// <summary>
        /// Opens the settings dialog on the node itself. On OK the else value, the result panel and
        /// both change events are refreshed; Cancel changes nothing here.
        /// </summary>
        public void ShowSettings(object sender, EventArgs e)
        {
            FuzzyBaseEditorSettings dialog = new FuzzyBaseEditorSettings();
            
            dialog.LoadInferenceNode(this.EditedNode);
            
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UpdateElseValue();
                updatePanel();
                OnSelectedItemChanged(this, new FuzzyScaleComboBox());
                OnChangesToSave(this, EventArgs.Empty);
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Shows the classification image dialog for the edited node, drawn with the Sugeno panel's
        /// style.
        /// </summary>
        void ClassificationImage(object sender, EventArgs e)
        {
            FuzzyClassificationImage dialog = new FuzzyClassificationImage();
            dialog.Node = EditedNode;
            dialog.Style = SugenoPanelStyle;
            dialog.ShowDialog();
        }
    }
}
