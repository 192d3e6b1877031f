/*
 * Stand-in for the EF forms framework (not to be had here) that hosts the CA forms: the form base
 * class with its function-key button bar and its message line. Only F2-F5 are used by the forms:
 * F2 查询, F3 新增, F4 修改, F5 删除.
 *
 * A key (its button or the key itself) whose form handles EF_PRE_DO_Fn works in two steps: the
 * first press raises EF_PRE_DO_Fn and enters the entry state (前界面), where only that key
 * (确认) and 取消 (Esc) are live; pressing the key again raises EF_DO_Fn (后界面), and 取消
 * raises EF_CANCEL_DO_Fn. A key without EF_PRE_DO_Fn raises EF_DO_Fn at once. A DO handler that
 * sets ef_args.buttonStatusHold keeps (or puts) the form in that key's entry state; otherwise
 * the action is done and every key is live again. A key whose form handles no EF_DO_Fn is off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EF
{
    public class EF_Args : EventArgs
    {
        /// <summary>Set in a DO handler to go back to the entry state instead of completing the action.</summary>
        public bool buttonStatusHold { get; set; }
    }

    /// <summary>A form's current function; declared by the forms, used by nothing.</summary>
    public class EFFormAction
    {
    }

    public class EFButtonBar : FlowLayoutPanel
    {
        public delegate void EFDoFnEventHandler(object sender, EF_Args e);

        private static readonly string[] Captions = { "F2 查询", "F3 新增", "F4 修改", "F5 删除" };
        private readonly EFForm form;
        private readonly Button[] keys = new Button[4];
        private readonly Button cancel = new Button { Name = "Cancel", Text = "取消 Esc", Width = 90 };

        /// <summary>The key (2-5) whose entry state the form is in, 0 when none.</summary>
        internal int Active { get; private set; }

        internal EFButtonBar(EFForm form)
        {
            this.form = form;
            Dock = DockStyle.Top;
            Height = 36;
            Padding = new Padding(4);
            for (int i = 0; i < 4; i++)
            {
                int key = i + 2;
                keys[i] = new Button { Name = "F" + key, Text = Captions[i], Width = 90, TabStop = false };
                keys[i].Click += (s, e) => Press(key);
                Controls.Add(keys[i]);
            }
            cancel.TabStop = false;
            cancel.Click += (s, e) => Cancel();
            Controls.Add(cancel);
        }

        internal void Press(int key)
        {
            if (!keys[key - 2].Enabled) return;
            form.EFMsgInfo = "";
            if (Active == 0 && form.Handler(0, key) != null)
            {
                form.Handler(0, key)(form, form.Args);
                Show(key);
                return;
            }
            form.Args.buttonStatusHold = false;
            form.Handler(1, key)?.Invoke(form, form.Args);
            Show(form.Args.buttonStatusHold ? key : 0);
        }

        internal void Cancel()
        {
            if (Active == 0) return;
            int key = Active;
            Show(0);
            form.Handler(2, key)?.Invoke(form, form.Args);
        }

        /// <summary>Shows the entry state of a key, or with 0 the normal state.</summary>
        internal void Show(int active)
        {
            Active = active;
            for (int i = 0; i < 4; i++)
            {
                keys[i].Text = Active == i + 2 ? "F" + Active + " 确认" : Captions[i];
                keys[i].Enabled = form.Handler(1, i + 2) != null && (Active == 0 || Active == i + 2);
            }
            cancel.Enabled = Active != 0;
        }
    }

    public class EFForm : Form
    {
        /// <summary>The arguments the button bar hands to every handler and reads back.</summary>
        protected EF_Args ef_args = new EF_Args();
        private readonly Label message = new Label
        {
            Dock = DockStyle.Bottom,
            Height = 24,
            BorderStyle = BorderStyle.Fixed3D,
            TextAlign = ContentAlignment.MiddleLeft,
            ForeColor = Color.DarkBlue,
        };
        private readonly EFButtonBar bar;

        public EFForm()
        {
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            bar = new EFButtonBar(this);
            Controls.Add(message);
            Controls.Add(bar);
        }

        public event EFButtonBar.EFDoFnEventHandler EF_DO_F2;
        public event EFButtonBar.EFDoFnEventHandler EF_DO_F3;
        public event EFButtonBar.EFDoFnEventHandler EF_DO_F4;
        public event EFButtonBar.EFDoFnEventHandler EF_DO_F5;
        public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F3;
        public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F4;
        public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F5;
        public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F3;
        public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F4;
        public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F5;

        /// <summary>The message line at the bottom of the form.</summary>
        public string EFMsgInfo
        {
            get { return message.Text; }
            set { message.Text = value; }
        }

        internal EF_Args Args { get { return ef_args; } }

        /// <summary>The handlers of a key (2-5) for a step: 0 PRE, 1 DO, 2 CANCEL.</summary>
        internal EFButtonBar.EFDoFnEventHandler Handler(int step, int key)
        {
            switch (step * 10 + key)
            {
                case 3: return EF_PRE_DO_F3;
                case 4: return EF_PRE_DO_F4;
                case 5: return EF_PRE_DO_F5;
                case 12: return EF_DO_F2;
                case 13: return EF_DO_F3;
                case 14: return EF_DO_F4;
                case 15: return EF_DO_F5;
                case 23: return EF_CANCEL_DO_F3;
                case 24: return EF_CANCEL_DO_F4;
                case 25: return EF_CANCEL_DO_F5;
            }
            return null;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (string.IsNullOrEmpty(Text)) Text = Name;
            bar.Show(0);
            base.OnLoad(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData >= Keys.F2 && keyData <= Keys.F5)
            {
                bar.Press(keyData - Keys.F2 + 2);
                return true;
            }
            if (keyData == Keys.Escape && bar.Active != 0)
            {
                bar.Cancel();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
