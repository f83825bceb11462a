using System.Drawing;
using System.Windows.Forms;

namespace OpenVPN_Tools
{
    partial class PreferencesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesForm));
            this.idleTimeoutLabel = new System.Windows.Forms.Label();
            this.idleTimeoutValue = new System.Windows.Forms.NumericUpDown();
            this.idleTimeoutHelpButton = new System.Windows.Forms.Button();
            this.preferencesDiscardButton = new System.Windows.Forms.Button();
            this.preferencesSaveButton = new System.Windows.Forms.Button();
            this.colourSchemeHelpButton = new System.Windows.Forms.Button();
            this.colourSchemeLabel = new System.Windows.Forms.Label();
            this.colourSchemeDarkRadio = new System.Windows.Forms.RadioButton();
            this.colourSchemeLightRadio = new System.Windows.Forms.RadioButton();
            this.colourSchemePanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.idleTimeoutValue)).BeginInit();
            this.colourSchemePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // idleTimeoutLabel
            // 
            this.idleTimeoutLabel.AutoSize = true;
            this.idleTimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.idleTimeoutLabel.Location = new System.Drawing.Point(13, 13);
            this.idleTimeoutLabel.Name = "idleTimeoutLabel";
            this.idleTimeoutLabel.Size = new System.Drawing.Size(117, 17);
            this.idleTimeoutLabel.TabIndex = 10000;
            this.idleTimeoutLabel.Text = "SSH Idle Timeout";
            // 
            // idleTimeoutValue
            // 
            this.idleTimeoutValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.idleTimeoutValue.Location = new System.Drawing.Point(163, 11);
            this.idleTimeoutValue.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.idleTimeoutValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.idleTimeoutValue.Name = "idleTimeoutValue";
            this.idleTimeoutValue.Size = new System.Drawing.Size(120, 23);
            this.idleTimeoutValue.TabIndex = 1;
            this.idleTimeoutValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.idleTimeoutValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // idleTimeoutHelpButton
            // 
            this.idleTimeoutHelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.idleTimeoutHelpButton.Location = new System.Drawing.Point(289, 10);
            this.idleTimeoutHelpButton.Name = "idleTimeoutHelpButton";
            this.idleTimeoutHelpButton.Size = new System.Drawing.Size(21, 23);
            this.idleTimeoutHelpButton.TabIndex = 10001;
            this.idleTimeoutHelpButton.Text = "?";
            this.idleTimeoutHelpButton.UseVisualStyleBackColor = true;
            this.idleTimeoutHelpButton.Click += new System.EventHandler(this.idleTimeoutHelpButton_Click);
            // 
            // preferencesDiscardButton
            // 
            this.preferencesDiscardButton.Location = new System.Drawing.Point(12, 76);
            this.preferencesDiscardButton.Name = "preferencesDiscardButton";
            this.preferencesDiscardButton.Size = new System.Drawing.Size(146, 23);
            this.preferencesDiscardButton.TabIndex = 100;
            this.preferencesDiscardButton.Text = "Discard Changes";
            this.preferencesDiscardButton.UseVisualStyleBackColor = true;
            this.preferencesDiscardButton.Click += new System.EventHandler(this.preferencesDiscardButton_Click);
            // 
            // preferencesSaveButton
            // 
            this.preferencesSaveButton.Location = new System.Drawing.Point(165, 76);
            this.preferencesSaveButton.Name = "preferencesSaveButton";
            this.preferencesSaveButton.Size = new System.Drawing.Size(146, 23);
            this.preferencesSaveButton.TabIndex = 101;
            this.preferencesSaveButton.Text = "Save Changes";
            this.preferencesSaveButton.UseVisualStyleBackColor = true;
            this.preferencesSaveButton.Click += new System.EventHandler(this.preferencesSaveButton_Click);
            // 
            // colourSchemeHelpButton
            // 
            this.colourSchemeHelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colourSchemeHelpButton.Location = new System.Drawing.Point(289, 41);
            this.colourSchemeHelpButton.Name = "colourSchemeHelpButton";
            this.colourSchemeHelpButton.Size = new System.Drawing.Size(21, 23);
            this.colourSchemeHelpButton.TabIndex = 10004;
            this.colourSchemeHelpButton.Text = "?";
            this.colourSchemeHelpButton.UseVisualStyleBackColor = true;
            this.colourSchemeHelpButton.Click += new System.EventHandler(this.colourSchemeHelpButton_Click);
            // 
            // colourSchemeLabel
            // 
            this.colourSchemeLabel.AutoSize = true;
            this.colourSchemeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colourSchemeLabel.Location = new System.Drawing.Point(13, 44);
            this.colourSchemeLabel.Name = "colourSchemeLabel";
            this.colourSchemeLabel.Size = new System.Drawing.Size(104, 17);
            this.colourSchemeLabel.TabIndex = 10003;
            this.colourSchemeLabel.Text = "Colour Scheme";
            // 
            // colourSchemeDarkRadio
            // 
            this.colourSchemeDarkRadio.AutoSize = true;
            this.colourSchemeDarkRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colourSchemeDarkRadio.Location = new System.Drawing.Point(64, 1);
            this.colourSchemeDarkRadio.Name = "colourSchemeDarkRadio";
            this.colourSchemeDarkRadio.Size = new System.Drawing.Size(56, 21);
            this.colourSchemeDarkRadio.TabIndex = 3;
            this.colourSchemeDarkRadio.Text = "Dark";
            this.colourSchemeDarkRadio.UseVisualStyleBackColor = true;
            // 
            // colourSchemeLightRadio
            // 
            this.colourSchemeLightRadio.AutoSize = true;
            this.colourSchemeLightRadio.BackColor = System.Drawing.SystemColors.Control;
            this.colourSchemeLightRadio.Checked = true;
            this.colourSchemeLightRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colourSchemeLightRadio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colourSchemeLightRadio.Location = new System.Drawing.Point(0, 1);
            this.colourSchemeLightRadio.Name = "colourSchemeLightRadio";
            this.colourSchemeLightRadio.Size = new System.Drawing.Size(57, 21);
            this.colourSchemeLightRadio.TabIndex = 2;
            this.colourSchemeLightRadio.TabStop = true;
            this.colourSchemeLightRadio.Text = "Light";
            this.colourSchemeLightRadio.UseVisualStyleBackColor = false;
            // 
            // colourSchemePanel
            // 
            this.colourSchemePanel.Controls.Add(this.colourSchemeLightRadio);
            this.colourSchemePanel.Controls.Add(this.colourSchemeDarkRadio);
            this.colourSchemePanel.Location = new System.Drawing.Point(163, 41);
            this.colourSchemePanel.Name = "colourSchemePanel";
            this.colourSchemePanel.Size = new System.Drawing.Size(120, 23);
            this.colourSchemePanel.TabIndex = 10005;
            // 
            // PreferencesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 106);
            this.Controls.Add(this.colourSchemePanel);
            this.Controls.Add(this.colourSchemeHelpButton);
            this.Controls.Add(this.colourSchemeLabel);
            this.Controls.Add(this.preferencesSaveButton);
            this.Controls.Add(this.preferencesDiscardButton);
            this.Controls.Add(this.idleTimeoutHelpButton);
            this.Controls.Add(this.idleTimeoutValue);
            this.Controls.Add(this.idleTimeoutLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowInTaskbar = false;
            this.Text = "OpenVPN Tools Preferences";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreferencesForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.idleTimeoutValue)).EndInit();
            this.colourSchemePanel.ResumeLayout(false);
            this.colourSchemePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label idleTimeoutLabel;
        private NumericUpDown idleTimeoutValue;
        private Button idleTimeoutHelpButton;
        private Button preferencesDiscardButton;
        private Button preferencesSaveButton;
        private Button colourSchemeHelpButton;
        private Label colourSchemeLabel;
        private RadioButton colourSchemeDarkRadio;
        private RadioButton colourSchemeLightRadio;
        private Panel colourSchemePanel;
        #endregion
    }
}
