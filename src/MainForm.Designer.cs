namespace botty
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.cmbMapa = new System.Windows.Forms.ComboBox();
            this.picTablero = new System.Windows.Forms.PictureBox();
            this.txtPrograma = new System.Windows.Forms.TextBox();
            this.btnEjecutar = new System.Windows.Forms.Button();
            this.btnPaso = new System.Windows.Forms.Button();
            this.btnDetener = new System.Windows.Forms.Button();
            this.lblEstado = new System.Windows.Forms.Label();
            this.tmrEjecucion = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picTablero)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMapa
            // 
            this.cmbMapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMapa.FormattingEnabled = true;
            this.cmbMapa.Items.AddRange(new object[] {
            "Mapa 0",
            "Mapa 1",
            "Mapa 2",
            "Mapa 3",
            "Mapa 4",
            "Mapa 5"});
            this.cmbMapa.Location = new System.Drawing.Point(12, 12);
            this.cmbMapa.Name = "cmbMapa";
            this.cmbMapa.Size = new System.Drawing.Size(400, 21);
            this.cmbMapa.TabIndex = 0;
            this.cmbMapa.SelectedIndexChanged += new System.EventHandler(this.cmbMapa_SelectedIndexChanged);
            // 
            // picTablero
            // 
            this.picTablero.Location = new System.Drawing.Point(12, 39);
            this.picTablero.Name = "picTablero";
            this.picTablero.Size = new System.Drawing.Size(400, 400);
            this.picTablero.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTablero.TabIndex = 1;
            this.picTablero.TabStop = false;
            // 
            // txtPrograma
            // 
            this.txtPrograma.AcceptsReturn = true;
            this.txtPrograma.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.txtPrograma.Location = new System.Drawing.Point(418, 12);
            this.txtPrograma.Multiline = true;
            this.txtPrograma.Name = "txtPrograma";
            this.txtPrograma.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPrograma.Size = new System.Drawing.Size(250, 398);
            this.txtPrograma.TabIndex = 2;
            this.txtPrograma.WordWrap = false;
            // 
            // btnEjecutar
            // 
            this.btnEjecutar.Location = new System.Drawing.Point(418, 416);
            this.btnEjecutar.Name = "btnEjecutar";
            this.btnEjecutar.Size = new System.Drawing.Size(80, 23);
            this.btnEjecutar.TabIndex = 3;
            this.btnEjecutar.Text = "Ejecutar";
            this.btnEjecutar.UseVisualStyleBackColor = true;
            this.btnEjecutar.Click += new System.EventHandler(this.btnEjecutar_Click);
            // 
            // btnPaso
            // 
            this.btnPaso.Location = new System.Drawing.Point(503, 416);
            this.btnPaso.Name = "btnPaso";
            this.btnPaso.Size = new System.Drawing.Size(80, 23);
            this.btnPaso.TabIndex = 4;
            this.btnPaso.Text = "Paso";
            this.btnPaso.UseVisualStyleBackColor = true;
            this.btnPaso.Click += new System.EventHandler(this.btnPaso_Click);
            // 
            // btnDetener
            // 
            this.btnDetener.Location = new System.Drawing.Point(588, 416);
            this.btnDetener.Name = "btnDetener";
            this.btnDetener.Size = new System.Drawing.Size(80, 23);
            this.btnDetener.TabIndex = 5;
            this.btnDetener.Text = "Detener";
            this.btnDetener.UseVisualStyleBackColor = true;
            this.btnDetener.Click += new System.EventHandler(this.btnDetener_Click);
            // 
            // lblEstado
            // 
            this.lblEstado.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEstado.Location = new System.Drawing.Point(12, 445);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(656, 23);
            this.lblEstado.TabIndex = 6;
            this.lblEstado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmrEjecucion
            // 
            this.tmrEjecucion.Interval = 200;
            this.tmrEjecucion.Tick += new System.EventHandler(this.tmrEjecucion_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 480);
            this.Controls.Add(this.cmbMapa);
            this.Controls.Add(this.picTablero);
            this.Controls.Add(this.txtPrograma);
            this.Controls.Add(this.btnEjecutar);
            this.Controls.Add(this.btnPaso);
            this.Controls.Add(this.btnDetener);
            this.Controls.Add(this.lblEstado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Botty";
            ((System.ComponentModel.ISupportInitialize)(this.picTablero)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ComboBox cmbMapa;
        internal System.Windows.Forms.PictureBox picTablero;
        internal System.Windows.Forms.TextBox txtPrograma;
        internal System.Windows.Forms.Button btnEjecutar;
        internal System.Windows.Forms.Button btnPaso;
        internal System.Windows.Forms.Button btnDetener;
        internal System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.Timer tmrEjecucion;
    }
}
