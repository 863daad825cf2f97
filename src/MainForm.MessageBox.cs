/*
 * Builds and shows small modal message boxes on a borderless, top-most form with a stretched
 * background image. Each public method makes its own form, label, optional icon and two buttons,
 * then picks fonts from the language index. It adds the controls and widens the form to fit the
 * auto-sized label. After that it blocks in ShowDialog and hands the form, its font family and
 * every font it created to DisposeBox before returning the DialogResult. The methods share no
 * state, so every call starts from fresh objects. Within a method, the label's font and AutoSize
 * must be set before its right edge is read to size the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Releases a closed box: the form with its controls, then the fonts and the font family
        /// made for it (read by the caller before the form goes).
        /// </summary>
        static void DisposeBox(Form form, FontFamily family, params Font[] fonts)
        {
            // Disposing the form also disposes the controls it contains. The form goes first so no
            // live control still draws with a font that is about to be freed.
            form.Dispose();
            foreach (Font font in fonts) font.Dispose();
            // The family goes last because WindowsFont was built from it, so it outlives the font
            // that depends on it.
            family.Dispose();
        }

        /// <summary>
        /// Shows a borderless, top-most warning box centred on screen and blocks until it closes.
        /// OKCancel decides whether the Cancel button is added next to OK. Returns the DialogResult
        /// of the button used: OK or Cancel.
        /// </summary>
        public static DialogResult UserResetBoxFail(string title, string promptText, string OKText, string CancelText, Boolean OKCancel, int Langindex)
        {
            // Every object here is created per call and freed in DisposeBox at the end, so
            // repeated or nested calls never share a form, control or font.
            Form form = new Form();
            Label label = new Label();
            PictureBox pb = new PictureBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            // This 11-point Arial font is the default applied to the label and buttons. The
            // language branch below replaces it on all three controls, but it is still passed to
            // DisposeBox separately.
            FontFamily Arial = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font WindowsFont = new System.Drawing.Font(Arial, 11, System.Drawing.FontStyle.Regular);
            // These two names are plain face strings for the Font(string, size, style) constructor
            // used in the language branch. They are not FontFamily objects, so they need no
            // disposal.
            String EngFont = "Arial";
            String ChineseFont = "新細明體";

            // With FormBorderStyle None there is no title bar, so this text is not shown.
            form.Text = title;
            // The prompt becomes the label's text. With AutoSize set below, the label grows to fit
            // this text, and the form's width then grows with it.
            label.Text = promptText;
            label.BackColor = Color.Transparent;

            // The icon comes from the project's resources. The PictureBox is left in its default
            // size mode, so the image is not scaled to the 50 × 44 bounds.
            pb.Image = Properties.Resources.icon_popup_warning;
            pb.BackColor = Color.Transparent;
            // The icon spans x 30 to 80, and the label starts at 90, leaving a 10-pixel gap.
            pb.SetBounds(30, 30, 50, 44);

            // Both buttons get their captions and the shared default font here. Only the fonts are
            // overridden later by the language branch.
            buttonOk.Text = OKText;
            buttonCancel.Text = CancelText;
            buttonOk.Font = WindowsFont;
            buttonCancel.Font = WindowsFont;
            buttonOk.Image = Properties.Resources.btn_ok_p;
            buttonCancel.Image = Properties.Resources.btn_cancel_n;
            // Setting DialogResult on a button makes a click close the modal form, and ShowDialog
            // then returns that value. This is how OK and Cancel reach the caller without any
            // click handlers.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // The 372 width is only a starting value, because AutoSize below resizes the label to
            // fit its text.
            label.SetBounds(90, 40, 372, 13);

            // The label takes the default font first, and the branch that follows then swaps it.
            label.Font = WindowsFont;

            // Language index 5 selects the ChineseFont face at 11 points, and every other index
            // uses Arial at 10. Both branches replace the fonts assigned just above.
            if (Langindex != 5)
            {
                // Each control gets its own new Font object rather than one shared instance.
                // DisposeBox therefore frees three distinct fonts for the label and the two
                // buttons.
                label.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
            }
            else
            {
                // For index 5 the three fonts are built from the ChineseFont face string at 11
                // points. Every other index, including negative or out-of-range ones, falls to the
                // Arial branch above.
                label.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
            }

            // In the 398-wide layout, OK spans 200 to 272 and Cancel spans 289 to 361, leaving 37
            // pixels on the right.
            buttonOk.SetBounds(200, 100, 72, 30);
            // Both buttons are 30 high at y 100, so they end at 130, which leaves 26 pixels of the
            // 156-high client area below them.
            buttonCancel.SetBounds(289, 100, 72, 30);

            // From this point the label's size follows its text and font, while its top-left
            // corner stays at (90, 40).
            label.AutoSize = true;
            // Bottom-right anchoring keeps the buttons at the same distance from the right edge
            // when the form is widened below.
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // This size is set before the controls are added so their anchor distances are
            // measured against the 398 × 156 client area.
            form.ClientSize = new System.Drawing.Size(398, 156);

            // With OKCancel false only OK is placed, so the box shows a single button. Cancel
            // still has its DialogResult and text set but is not a child of the form.
            if (OKCancel == true)
                form.Controls.AddRange(new Control[] { label, pb, buttonOk, buttonCancel });
            else
                form.Controls.AddRange(new Control[] { label, pb, buttonOk });

            // Widens the form to fit the auto-sized label plus a 10-pixel margin, never below 398.
            // For example, a label at 90 that grows to 450 wide ends at 540, giving a width of
            // 550. This must come after the font and AutoSize settings, because label.Right is
            // read here.
            form.ClientSize = new System.Drawing.Size(Math.Max(398, label.Right + 10), form.ClientSize.Height);
            // Without a border the stretched background image makes up the whole visible frame. It
            // is stretched over the final, possibly widened client area.
            form.FormBorderStyle = FormBorderStyle.None;
            form.BackgroundImage = Properties.Resources.win_popup_warning_1;
            form.BackgroundImageLayout = ImageLayout.Stretch;
            // Centring happens when the form is shown, so it uses the widened size computed above
            // rather than the initial 398 width.
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter presses the OK button and Escape presses the Cancel button.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            // Together with the missing border and the disabled minimise and maximise boxes, this
            // leaves no window chrome, so the buttons are the visible way to answer.
            form.ControlBox = false;
            // TopMost keeps the box above other windows, including the main form, while it waits
            // for input.
            form.TopMost = true;
            form.ShowInTaskbar = false;
            // ShowDialog runs a nested message loop and returns only when the form closes, with
            // the DialogResult of the button that closed it.
            DialogResult dialogResult = form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly. The font arguments are evaluated before the call runs, so the control
            // fonts are read while the form still exists.
            DisposeBox(form, Arial, label.Font, buttonOk.Font, buttonCancel.Font, WindowsFont);
            return dialogResult;
        }




        /// <summary>
        /// Uses the same styled box, with an icon chosen by GenericType. The buttons are built and
        /// set as Accept and Cancel but never added to the form, so OKCancel, OKText and CancelText
        /// have no visible effect. ShowDialog does not return until the form closes.
        /// </summary>
        public static DialogResult UserPenTouchBoxOK(string title, string promptText, string OKText, string CancelText, Boolean OKCancel, int Langindex, bool GenericType)
        {
            // The construction and font handling follow UserResetBoxFail. Only the icon choice,
            // the label position and which controls are placed differ.
            Form form = new Form();
            Label label = new Label();
            PictureBox pb = new PictureBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            FontFamily Arial = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font WindowsFont = new System.Drawing.Font(Arial, 11, System.Drawing.FontStyle.Regular);
            String EngFont = "Arial";
            String ChineseFont = "新細明體";

            form.Text = title;
            label.Text = promptText;
            label.BackColor = Color.Transparent;

            // GenericType selects one of two icon resources. The icon is 50 × 50 at (30, 30), so
            // the label at x 100 leaves a 20-pixel gap.
            if (!GenericType)
                pb.Image = Properties.Resources.S2_2_1;
            else
                pb.Image = Properties.Resources.S2_2_2;
            pb.BackColor = Color.Transparent;
            // This icon is 50 × 50, while the warning-icon variants use 50 × 44.
            pb.SetBounds(30, 30, 50, 50);

            buttonOk.Text = OKText;
            buttonCancel.Text = CancelText;
            buttonOk.Font = WindowsFont;
            buttonCancel.Font = WindowsFont;
            buttonOk.Image = Properties.Resources.btn_ok_p;
            buttonCancel.Image = Properties.Resources.btn_cancel_n;
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // The label starts at (100, 45), which is 10 pixels further right and lower than in
            // the reset boxes, to clear the 20-pixel icon gap.
            label.SetBounds(100, 45, 372, 13);

            label.Font = WindowsFont;

            if (Langindex != 5)
            {
                label.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
            }
            else
            {
                label.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
            }

            buttonOk.SetBounds(200, 100, 72, 30);
            buttonCancel.SetBounds(289, 100, 72, 30);

            label.AutoSize = true;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // The base size is set before adding controls, matching the order used in the other
            // methods.
            form.ClientSize = new System.Drawing.Size(398, 156);

            // Only the label and icon are placed here. The buttons configured above stay off the
            // form.
            form.Controls.AddRange(new Control[] { label, pb });

            // Because the label starts at 100 here, a 450-wide label ends at 550, giving a width
            // of 560. Any label ending at 388 or less keeps the width at 398.
            form.ClientSize = new System.Drawing.Size(Math.Max(398, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.None;
            form.BackgroundImage = Properties.Resources.win_popup_warning_1;
            form.BackgroundImageLayout = ImageLayout.Stretch;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.ControlBox = false;
            form.TopMost = true;
            // The shared empty form_Load handler is attached. It runs once when ShowDialog first
            // shows the form and does nothing.
            form.Load += new System.EventHandler(form_Load);
            form.ShowInTaskbar = false;
            DialogResult dialogResult = form.ShowDialog();
            // The unplaced buttons still own fonts created in the language branch, so their fonts
            // are passed to DisposeBox like those in the other methods.
            DisposeBox(form, Arial, label.Font, buttonOk.Font, buttonCancel.Font, WindowsFont);
            return dialogResult;
        }

        /// <summary>
        /// Same layout as UserPenTouchBoxOK but with the fixed warning icon. No buttons are placed,
        /// and OKCancel is not read.
        /// </summary>
        public static DialogResult UserProcessBoxWait(string title, string promptText, string OKText, string CancelText, Boolean OKCancel, int Langindex)
        {
            // This variant repeats UserPenTouchBoxOK's layout with the fixed warning icon, and it
            // has no GenericType parameter.
            Form form = new Form();
            Label label = new Label();
            PictureBox pb = new PictureBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            FontFamily Arial = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font WindowsFont = new System.Drawing.Font(Arial, 11, System.Drawing.FontStyle.Regular);
            String EngFont = "Arial";
            String ChineseFont = "新細明體";

            form.Text = title;
            label.Text = promptText;
            label.BackColor = Color.Transparent;

            // The icon is the same as in UserResetBoxFail, but the label sits at x 100 instead of
            // 90. The icon therefore ends at 80 and leaves a 20-pixel gap.
            pb.Image = Properties.Resources.icon_popup_warning;
            pb.BackColor = Color.Transparent;
            pb.SetBounds(30, 30, 50, 44);

            buttonOk.Text = OKText;
            buttonCancel.Text = CancelText;
            buttonOk.Font = WindowsFont;
            buttonCancel.Font = WindowsFont;
            buttonOk.Image = Properties.Resources.btn_ok_p;
            buttonCancel.Image = Properties.Resources.btn_cancel_n;
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // The label is placed at (100, 45), as in the other icon variants that place no
            // buttons.
            label.SetBounds(100, 45, 372, 13);

            label.Font = WindowsFont;

            if (Langindex != 5)
            {
                label.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
            }
            else
            {
                label.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
            }

            buttonOk.SetBounds(200, 100, 72, 30);
            buttonCancel.SetBounds(289, 100, 72, 30);

            label.AutoSize = true;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(398, 156);

            // Only the label and the icon become children of the form.
            form.Controls.AddRange(new Control[] { label, pb });

            form.ClientSize = new System.Drawing.Size(Math.Max(398, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.None;
            form.BackgroundImage = Properties.Resources.win_popup_warning_1;
            form.BackgroundImageLayout = ImageLayout.Stretch;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.ControlBox = false;
            form.TopMost = true;
            form.Load += new System.EventHandler(form_Load);
            form.ShowInTaskbar = false;
            DialogResult dialogResult = form.ShowDialog();
            DisposeBox(form, Arial, label.Font, buttonOk.Font, buttonCancel.Font, WindowsFont);
            return dialogResult;
        }

         /// <summary>
         /// A text-only variant with no icon and no buttons on the form, so the label alone decides
         /// the width. OKCancel is not read.
         /// </summary>
         public static DialogResult UserProcessStringBox(string title, string promptText, string OKText, string CancelText, Boolean OKCancel, int Langindex)
        {
            // No PictureBox is created in this variant, and the form holds a single control.
            Form form = new Form();
            Label label = new Label();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            FontFamily Arial = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font WindowsFont = new System.Drawing.Font(Arial, 11, System.Drawing.FontStyle.Regular);
            String EngFont = "Arial";
            String ChineseFont = "新細明體";

            form.Text = title;
            label.Text = promptText;
            label.BackColor = Color.Transparent;

            buttonOk.Text = OKText;
            buttonCancel.Text = CancelText;
            buttonOk.Font = WindowsFont;
            buttonCancel.Font = WindowsFont;
            buttonOk.Image = Properties.Resources.btn_ok_p;
            buttonCancel.Image = Properties.Resources.btn_cancel_n;
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // The label keeps the x 100 start used by the icon variants even though no icon
            // occupies the space to its left.
            label.SetBounds(100, 45, 372, 13);

            label.Font = WindowsFont;

            if (Langindex != 5)
            {
                label.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
            }
            else
            {
                label.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
            }

            buttonOk.SetBounds(200, 100, 72, 30);
            buttonCancel.SetBounds(289, 100, 72, 30);

            label.AutoSize = true;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(398, 156);

            // The label is the only child, so form.Dispose in DisposeBox releases just this
            // control.
            form.Controls.AddRange(new Control[] { label });

            // For example, a label 200 wide ends at 300, and Max(398, 310) keeps the width at 398.
            // A label 350 wide ends at 450 and widens the form to 460.
            form.ClientSize = new System.Drawing.Size(Math.Max(398, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.None;
            form.BackgroundImage = Properties.Resources.win_popup_warning_1;
            form.BackgroundImageLayout = ImageLayout.Stretch;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.ControlBox = false;
            form.TopMost = true;
            form.Load += new System.EventHandler(form_Load);
            form.ShowInTaskbar = false;
            DialogResult dialogResult = form.ShowDialog();
            // The same five font objects are freed as in the other methods, even though the
            // buttons never appear.
            DisposeBox(form, Arial, label.Font, buttonOk.Font, buttonCancel.Font, WindowsFont);
            return dialogResult;
        }


        /// <summary>
        /// In this icon variant, OKCancel and GenericType together pick one of four icon resources.
        /// No buttons are placed, so OKCancel changes only the icon.
        /// </summary>
        public static DialogResult UserProcessBoxOK(string title, string promptText, string OKText, string CancelText, Boolean OKCancel, int Langindex, bool GenericType)
        {
            Form form = new Form();
            Label label = new Label();
            PictureBox pb = new PictureBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            FontFamily Arial = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font WindowsFont = new System.Drawing.Font(Arial, 11, System.Drawing.FontStyle.Regular);
            String EngFont = "Arial";
            String ChineseFont = "新細明體";

            form.Text = title;
            label.Text = promptText;
            label.BackColor = Color.Transparent;

            // The four combinations map as follows: OKCancel true with GenericType false gives
            // S5_3_1, and with GenericType true gives S5_3_2. OKCancel false gives S1_3_1 or
            // S1_3_2 in the same way.
            if (OKCancel)
            {
                if (!GenericType)
                    pb.Image = Properties.Resources.S5_3_1;
                else
                    pb.Image = Properties.Resources.S5_3_2;
                // StretchImage scales whichever resource is chosen into the 40 × 40 box, so the
                // layout does not depend on the image size.
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                pb.BackColor = Color.Transparent;
                // The 40 × 40 icon spans x 30 to 70, leaving a 30-pixel gap before the label at
                // 100.
                pb.SetBounds(30, 30, 40, 40);
            }
            else
            {
                if (!GenericType)
                    pb.Image = Properties.Resources.S1_3_1;
                else
                    pb.Image = Properties.Resources.S1_3_2;
                // Both branches set the same size mode, background and bounds, so they differ only
                // in which image is loaded.
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                pb.BackColor = Color.Transparent;
                pb.SetBounds(30, 30, 40, 40);
            }

            buttonOk.Text = OKText;
            buttonCancel.Text = CancelText;
            buttonOk.Font = WindowsFont;
            buttonCancel.Font = WindowsFont;
            buttonOk.Image = Properties.Resources.btn_ok_p;
            buttonCancel.Image = Properties.Resources.btn_cancel_n;
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(100, 45, 372, 13);

            label.Font = WindowsFont;

            if (Langindex != 5)
            {
                label.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
            }
            else
            {
                label.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
            }

            buttonOk.SetBounds(200, 100, 72, 30);
            buttonCancel.SetBounds(289, 100, 72, 30);

            label.AutoSize = true;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(398, 156);

            // The icon is added whichever of the four images was chosen, and the buttons are left
            // off the form.
            form.Controls.AddRange(new Control[] { label, pb });

            // The width rule matches the other methods: at least 398, or the label's right edge
            // plus 10.
            form.ClientSize = new System.Drawing.Size(Math.Max(398, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.None;
            form.BackgroundImage = Properties.Resources.win_popup_warning_1;
            form.BackgroundImageLayout = ImageLayout.Stretch;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.ControlBox = false;
            form.TopMost = true;
            form.Load += new System.EventHandler(form_Load);
            form.ShowInTaskbar = false;
            DialogResult dialogResult = form.ShowDialog();
            DisposeBox(form, Arial, label.Font, buttonOk.Font, buttonCancel.Font, WindowsFont);
            return dialogResult;
        }




        /// <summary>
        /// Shared Load handler for the box methods. Its body is empty, so subscribing to it changes
        /// nothing on load.
        /// </summary>
        static void form_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Matches UserResetBoxFail except for the ins_ico_done icon. OKCancel again decides
        /// whether Cancel is added.
        /// </summary>
        public static DialogResult UserResetBoxOK(string title, string promptText, string OKText, string CancelText, Boolean OKCancel, int Langindex)
        {
            // This is the same construction as UserResetBoxFail, including the (90, 40) label
            // position and the 50 × 44 icon bounds.
            Form form = new Form();
            Label label = new Label();
            PictureBox pb = new PictureBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            FontFamily Arial = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font WindowsFont = new System.Drawing.Font(Arial, 11, System.Drawing.FontStyle.Regular);
            String EngFont = "Arial";
            String ChineseFont = "新細明體";

            form.Text = title;
            label.Text = promptText;
            label.BackColor = Color.Transparent;

            // Only the icon resource differs from UserResetBoxFail. The background image is still
            // the warning popup image.
            pb.Image = Properties.Resources.ins_ico_done;
            pb.BackColor = Color.Transparent;
            pb.SetBounds(30, 30, 50, 44);

            buttonOk.Text = OKText;
            buttonCancel.Text = CancelText;
            buttonOk.Font = WindowsFont;
            buttonCancel.Font = WindowsFont;
            buttonOk.Image = Properties.Resources.btn_ok_p;
            buttonCancel.Image = Properties.Resources.btn_cancel_n;
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // As in UserResetBoxFail, the label begins at x 90, 10 pixels past the icon's right
            // edge at 80.
            label.SetBounds(90, 40, 372, 13);

            label.Font = WindowsFont;

            if (Langindex != 5)
            {
                label.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(EngFont, 10, System.Drawing.FontStyle.Regular);
            }
            else
            {
                label.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonOk.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
                buttonCancel.Font = new System.Drawing.Font(ChineseFont, 11, System.Drawing.FontStyle.Regular);
            }

            buttonOk.SetBounds(200, 100, 72, 30);
            buttonCancel.SetBounds(289, 100, 72, 30);

            label.AutoSize = true;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(398, 156);

            // OKCancel chooses between a two-button box and an OK-only box, and in both cases the
            // label and icon are placed first.
            if (OKCancel == true)
                form.Controls.AddRange(new Control[] { label, pb, buttonOk, buttonCancel });
            else
                form.Controls.AddRange(new Control[] { label, pb, buttonOk });

            // For example, a label 300 wide ends at 390, so Max(398, 400) widens the form to 400,
            // and the right-anchored buttons shift 2 pixels right.
            form.ClientSize = new System.Drawing.Size(Math.Max(398, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.None;
            form.BackgroundImage = Properties.Resources.win_popup_warning_1;
            form.BackgroundImageLayout = ImageLayout.Stretch;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.ControlBox = false;
            form.TopMost = true;
            form.ShowInTaskbar = false;
            // The call blocks until OK or, when placed, Cancel closes the form, and their
            // DialogResult becomes the return value.
            DialogResult dialogResult = form.ShowDialog();
            DisposeBox(form, Arial, label.Font, buttonOk.Font, buttonCancel.Font, WindowsFont);
            return dialogResult;
        }
    }
}
