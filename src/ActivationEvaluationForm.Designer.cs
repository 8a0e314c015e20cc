using MRG.Controls.UI;

namespace DicomPrintServer
{
    partial class ActivationEvaluationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LoadingCircle searchAnimatingCircle;
        private System.Windows.Forms.Label evaluationLabel;
        private System.Windows.Forms.PictureBox pictureBox1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationEvaluationForm));
            this.evaluationLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.searchAnimatingCircle = new MRG.Controls.UI.LoadingCircle();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // evaluationLabel
            // 
            this.evaluationLabel.AutoSize = true;
            this.evaluationLabel.Location = new System.Drawing.Point(71, 175);
            this.evaluationLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.evaluationLabel.Name = "evaluationLabel";
            this.evaluationLabel.Size = new System.Drawing.Size(319, 23);
            this.evaluationLabel.TabIndex = 0;
            this.evaluationLabel.Text = "Evaluating your license key. Please wait...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DicomPrintServer.Properties.Resources.Icon2;
            this.pictureBox1.Location = new System.Drawing.Point(93, 14);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(251, 157);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // searchAnimatingCircle
            // 
            this.searchAnimatingCircle.Active = true;
            this.searchAnimatingCircle.BackColor = System.Drawing.Color.Transparent;
            this.searchAnimatingCircle.Color = System.Drawing.Color.DarkGray;
            this.searchAnimatingCircle.InnerCircleRadius = 5;
            this.searchAnimatingCircle.Location = new System.Drawing.Point(13, 175);
            this.searchAnimatingCircle.Margin = new System.Windows.Forms.Padding(2);
            this.searchAnimatingCircle.Name = "searchAnimatingCircle";
            this.searchAnimatingCircle.NumberSpoke = 12;
            this.searchAnimatingCircle.OuterCircleRadius = 11;
            this.searchAnimatingCircle.RotationSpeed = 80;
            this.searchAnimatingCircle.Size = new System.Drawing.Size(37, 38);
            this.searchAnimatingCircle.SpokeThickness = 2;
            this.searchAnimatingCircle.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.searchAnimatingCircle.TabIndex = 0;
            this.searchAnimatingCircle.TabStop = false;
            // 
            // ActivationEvaluationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(443, 250);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.evaluationLabel);
            this.Controls.Add(this.searchAnimatingCircle);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ActivationEvaluationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Syrero - Evaluating License Key";
            this.Load += new System.EventHandler(this.ActivationEvaluationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
