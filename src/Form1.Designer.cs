using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace oem_cleaner
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : Form
    {
        /// <summary>
        /// The container owns the timers and the tray icon, so disposing it stops and releases
        /// them.
        /// </summary>
        private IContainer components;

        private Label withEventsField_Label1;
        private Button withEventsField_Button1;
        private Timer withEventsField_Timer1;
        private NotifyIcon withEventsField_NotifyIcon1;
        private Timer withEventsField_Timer2;
        private Timer withEventsField_Timer3;
        private CheckBox withEventsField_CheckBox1;
        private Label withEventsField_Label2;
        private Label withEventsField_Label3;
        private Button withEventsField_Button2;
        private Timer withEventsField_Timer4;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only managed components are released, and only on an explicit dispose; the base
                // call in finally still runs if this throws.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(Form1));
            this.Label1 = new Label();
            this.Button1 = new Button();
            this.Timer1 = new Timer(this.components);
            this.NotifyIcon1 = new NotifyIcon(this.components);
            this.Timer2 = new Timer(this.components);
            this.Timer3 = new Timer(this.components);
            this.CheckBox1 = new CheckBox();
            this.Label2 = new Label();
            this.Label3 = new Label();
            this.Button2 = new Button();
            this.Timer4 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = Color.Transparent;
            this.Label1.FlatStyle = FlatStyle.Flat;
            this.Label1.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Label1.ForeColor = Color.White;
            this.Label1.Location = new Point(96, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(52, 29);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "200";
            this.Label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Button1
            // 
            this.Button1.BackColor = Color.DimGray;
            this.Button1.FlatStyle = FlatStyle.Flat;
            this.Button1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Button1.ForeColor = Color.White;
            this.Button1.Location = new Point(12, 41);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(217, 30);
            this.Button1.TabIndex = 1;
            this.Button1.Text = "clean";
            this.Button1.UseVisualStyleBackColor = false;
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 1;
            // 
            // NotifyIcon1
            // 
            this.NotifyIcon1.Icon = ((Icon)resources.GetObject("NotifyIcon1.Icon"));
            this.NotifyIcon1.Text = "NotifyIcon1";
            this.NotifyIcon1.Visible = true;
            // 
            // Timer2
            // 
            this.Timer2.Enabled = true;
            this.Timer2.Interval = 1;
            // 
            // Timer3
            // 
            this.Timer3.Enabled = true;
            // 
            // CheckBox1
            // 
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.BackColor = Color.DimGray;
            this.CheckBox1.Checked = true;
            this.CheckBox1.CheckState = CheckState.Checked;
            this.CheckBox1.FlatStyle = FlatStyle.Flat;
            this.CheckBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CheckBox1.ForeColor = Color.White;
            this.CheckBox1.Location = new Point(114, 77);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new Size(12, 11);
            this.CheckBox1.TabIndex = 2;
            this.CheckBox1.UseVisualStyleBackColor = false;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = Color.Transparent;
            this.Label2.ForeColor = Color.White;
            this.Label2.Location = new Point(80, 77);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(28, 13);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "auto";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = Color.Transparent;
            this.Label3.ForeColor = Color.White;
            this.Label3.Location = new Point(132, 77);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(33, 13);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "clean";
            // 
            // Button2
            // 
            this.Button2.BackColor = Color.Transparent;
            this.Button2.CausesValidation = false;
            this.Button2.FlatAppearance.BorderSize = 0;
            this.Button2.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Button2.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.Button2.FlatStyle = FlatStyle.Flat;
            this.Button2.ForeColor = Color.FromArgb(224, 224, 224);
            this.Button2.Location = new Point(-1, -3);
            this.Button2.Name = "Button2";
            this.Button2.Size = new Size(16, 23);
            this.Button2.TabIndex = 5;
            this.Button2.Text = "?";
            this.Button2.UseVisualStyleBackColor = false;
            // 
            // Timer4
            // 
            this.Timer4.Enabled = true;
            this.Timer4.Interval = 10000;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.BackgroundImage = My.Resources.Resources.istockphoto_498478219_170667a;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(241, 103);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.CheckBox1);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.Label1);
            this.Icon = ((Icon)resources.GetObject("$this.Icon"));
            this.Name = "Form1";
            this.Opacity = 0d;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "OEM cleaner";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Label1's text is overwritten on the first Timer1 tick, so its designer value is never
        /// visible for long.
        /// </summary>
        internal virtual Label Label1
        {
            get { return withEventsField_Label1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label1 = value;
            }
        }

        internal virtual Button Button1
        {
            get
            {
                return withEventsField_Button1;
            }

            // Each event-bound property moves its handler from the old control to the new one when
            // reassigned, so replacing a control never leaves a handler attached twice or
            // stranded.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = Button1_Click;
                if (withEventsField_Button1 != null)
                {
                    withEventsField_Button1.Click -= obj;
                }

                withEventsField_Button1 = value;
                if (withEventsField_Button1 != null)
                {
                    withEventsField_Button1.Click += obj;
                }
            }
        }

        internal virtual Timer Timer1
        {
            get
            {
                return withEventsField_Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = Timer1_Tick;
                if (withEventsField_Timer1 != null)
                {
                    withEventsField_Timer1.Tick -= obj;
                }

                withEventsField_Timer1 = value;
                if (withEventsField_Timer1 != null)
                {
                    withEventsField_Timer1.Tick += obj;
                }
            }
        }

        internal virtual NotifyIcon NotifyIcon1
        {
            get
            {
                return withEventsField_NotifyIcon1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler obj = NotifyIcon1_MouseDoubleClick;
                if (withEventsField_NotifyIcon1 != null)
                {
                    withEventsField_NotifyIcon1.MouseDoubleClick -= obj;
                }

                withEventsField_NotifyIcon1 = value;
                if (withEventsField_NotifyIcon1 != null)
                {
                    withEventsField_NotifyIcon1.MouseDoubleClick += obj;
                }
            }
        }

        internal virtual Timer Timer2
        {
            get
            {
                return withEventsField_Timer2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = Timer2_Tick;
                if (withEventsField_Timer2 != null)
                {
                    withEventsField_Timer2.Tick -= obj;
                }

                withEventsField_Timer2 = value;
                if (withEventsField_Timer2 != null)
                {
                    withEventsField_Timer2.Tick += obj;
                }
            }
        }

        internal virtual Timer Timer3
        {
            get
            {
                return withEventsField_Timer3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = Timer3_Tick;
                if (withEventsField_Timer3 != null)
                {
                    withEventsField_Timer3.Tick -= obj;
                }

                withEventsField_Timer3 = value;
                if (withEventsField_Timer3 != null)
                {
                    withEventsField_Timer3.Tick += obj;
                }
            }
        }

        internal virtual CheckBox CheckBox1
        {
            get
            {
                return withEventsField_CheckBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = CheckBox1_CheckedChanged;
                if (withEventsField_CheckBox1 != null)
                {
                    withEventsField_CheckBox1.CheckedChanged -= obj;
                }

                withEventsField_CheckBox1 = value;
                if (withEventsField_CheckBox1 != null)
                {
                    withEventsField_CheckBox1.CheckedChanged += obj;
                }
            }
        }

        internal virtual Label Label2
        {
            get { return withEventsField_Label2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label2 = value;
            }
        }

        internal virtual Label Label3
        {
            get { return withEventsField_Label3; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label3 = value;
            }
        }

        internal virtual Button Button2
        {
            get
            {
                return withEventsField_Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = Button2_Click;
                if (withEventsField_Button2 != null)
                {
                    withEventsField_Button2.Click -= obj;
                }

                withEventsField_Button2 = value;
                if (withEventsField_Button2 != null)
                {
                    withEventsField_Button2.Click += obj;
                }
            }
        }

        internal virtual Timer Timer4
        {
            get
            {
                return withEventsField_Timer4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Assigning null here only unhooks the handler from the previous timer and does
                // not stop or dispose it.
                EventHandler obj = Timer4_Tick;
                if (withEventsField_Timer4 != null)
                {
                    withEventsField_Timer4.Tick -= obj;
                }

                withEventsField_Timer4 = value;
                if (withEventsField_Timer4 != null)
                {
                    withEventsField_Timer4.Tick += obj;
                }
            }
        }
    }
}
