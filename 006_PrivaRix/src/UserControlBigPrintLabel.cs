/*
 * A WinForms control that lays out a fixed 400x650 label panel showing a code, a timestamp and
 * five Code128 barcodes of one string. InitializeComponent places every child inside
 * panelToPrintNew, which starts hidden. Callers construct the control and then call setupData,
 * which overwrites the code, time and barcode captions and draws the barcode images as panel
 * backgrounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BarcodeLib;

namespace PrivaRix
{
    public class UserControlBigPrintLabel : UserControl
    {
        public Panel panelToPrintNew;
        public Label labelDateTime;
        public Label labelCode;
        public Label labelBarcodeTop;
        public Panel panelBarcodeTop;
        public Panel panelBarcodeCenterRight;
        public Label labelBarcodeCenterLeft;
        public Label labelBarcodeCenter;
        public Panel panelBarcodeCenterLeft;
        public Label labelBarcodeBottom;
        public Panel panelBarcodeCenter;
        public Label labelWeight;
        public Panel panelBarcodeBottom;
        public Label labelQuantity;
        public Label labelDateStamp;
        public Label labelSupplier;
        public Label labelArtNo;
        public Label labelArtNoLabel;
        public Label labelWeightLabel;
        public Label labelQuantityLabel;
        public Label labelDateStampLabel;
        public Label labelSupplierLabel;
        private System.ComponentModel.IContainer components = null;

        public UserControlBigPrintLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Encode call asks for an image of the same pixel size as its target panel, so the
        /// background fills the panel exactly.
        /// </summary>
        internal void setupData(string itemIdBatchId, string mainCode, string name, DateTime dateTime)
        {
            this.labelCode.Text = mainCode;
            this.labelDateTime.Text = dateTime.ToString("dd.MM.yy HH:mm");

            // The Barcode instance is reused for every encode and disposed at the end of the
            // block, while the images it returned stay on the panels.
            using (Barcode barcode = new Barcode())
            {
                panelBarcodeTop.BackgroundImage = barcode.Encode(TYPE.CODE128, itemIdBatchId, 200, 40);
                labelBarcodeTop.Text = itemIdBatchId;

                panelBarcodeCenterLeft.BackgroundImage = barcode.Encode(TYPE.CODE128, itemIdBatchId, 216, 71);
                labelBarcodeCenterLeft.Text = itemIdBatchId;

                panelBarcodeCenter.BackgroundImage = barcode.Encode(TYPE.CODE128, itemIdBatchId, 337, 71);
                labelBarcodeCenter.Text = itemIdBatchId;

                // Encoded 238 wide by 97 tall, then rotated 90 degrees to 97x238, matching the
                // vertical panelBarcodeCenterRight.
                Image rightBarcode = barcode.Encode(TYPE.CODE128, itemIdBatchId, 238, 97);
                rightBarcode.RotateFlip(RotateFlipType.Rotate90FlipNone);
                panelBarcodeCenterRight.BackgroundImage = rightBarcode;

                panelBarcodeBottom.BackgroundImage = barcode.Encode(TYPE.CODE128, itemIdBatchId, 337, 71);
                labelBarcodeBottom.Text = itemIdBatchId;
            }
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelToPrintNew = new System.Windows.Forms.Panel();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelBarcodeTop = new System.Windows.Forms.Label();
            this.panelBarcodeTop = new System.Windows.Forms.Panel();
            this.labelArtNoLabel = new System.Windows.Forms.Label();
            this.labelArtNo = new System.Windows.Forms.Label();
            this.labelSupplierLabel = new System.Windows.Forms.Label();
            this.labelDateStampLabel = new System.Windows.Forms.Label();
            this.labelQuantityLabel = new System.Windows.Forms.Label();
            this.labelWeightLabel = new System.Windows.Forms.Label();
            this.labelSupplier = new System.Windows.Forms.Label();
            this.labelDateStamp = new System.Windows.Forms.Label();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.labelWeight = new System.Windows.Forms.Label();
            this.labelBarcodeBottom = new System.Windows.Forms.Label();
            this.panelBarcodeBottom = new System.Windows.Forms.Panel();
            this.labelBarcodeCenter = new System.Windows.Forms.Label();
            this.panelBarcodeCenter = new System.Windows.Forms.Panel();
            this.labelBarcodeCenterLeft = new System.Windows.Forms.Label();
            this.panelBarcodeCenterLeft = new System.Windows.Forms.Panel();
            this.panelBarcodeCenterRight = new System.Windows.Forms.Panel();
            this.panelToPrintNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToPrintNew
            // 
            this.panelToPrintNew.BackColor = System.Drawing.Color.White;
            this.panelToPrintNew.Controls.Add(this.panelBarcodeCenterRight);
            this.panelToPrintNew.Controls.Add(this.labelBarcodeCenterLeft);
            this.panelToPrintNew.Controls.Add(this.labelBarcodeCenter);
            this.panelToPrintNew.Controls.Add(this.panelBarcodeCenterLeft);
            this.panelToPrintNew.Controls.Add(this.labelBarcodeBottom);
            this.panelToPrintNew.Controls.Add(this.panelBarcodeCenter);
            this.panelToPrintNew.Controls.Add(this.labelWeight);
            this.panelToPrintNew.Controls.Add(this.panelBarcodeBottom);
            this.panelToPrintNew.Controls.Add(this.labelQuantity);
            this.panelToPrintNew.Controls.Add(this.labelDateStamp);
            this.panelToPrintNew.Controls.Add(this.labelSupplier);
            this.panelToPrintNew.Controls.Add(this.labelWeightLabel);
            this.panelToPrintNew.Controls.Add(this.labelQuantityLabel);
            this.panelToPrintNew.Controls.Add(this.labelDateStampLabel);
            this.panelToPrintNew.Controls.Add(this.labelSupplierLabel);
            this.panelToPrintNew.Controls.Add(this.labelArtNo);
            this.panelToPrintNew.Controls.Add(this.labelArtNoLabel);
            this.panelToPrintNew.Controls.Add(this.labelDateTime);
            this.panelToPrintNew.Controls.Add(this.labelCode);
            this.panelToPrintNew.Controls.Add(this.labelBarcodeTop);
            this.panelToPrintNew.Controls.Add(this.panelBarcodeTop);
            this.panelToPrintNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelToPrintNew.Location = new System.Drawing.Point(0, 0);
            this.panelToPrintNew.Name = "panelToPrintNew";
            this.panelToPrintNew.Size = new System.Drawing.Size(400, 650);
            this.panelToPrintNew.TabIndex = 15;
            this.panelToPrintNew.Visible = false;
            // 
            // labelDateTime
            // 
            this.labelDateTime.AutoSize = true;
            this.labelDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDateTime.Location = new System.Drawing.Point(302, 34);
            this.labelDateTime.Name = "labelDateTime";
            this.labelDateTime.Size = new System.Drawing.Size(93, 13);
            this.labelDateTime.TabIndex = 6;
            this.labelDateTime.Text = "29.09.13 20:37";
            this.labelDateTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCode.Location = new System.Drawing.Point(300, 3);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(97, 29);
            this.labelCode.TabIndex = 5;
            this.labelCode.Text = "725102";
            this.labelCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBarcodeTop
            // 
            this.labelBarcodeTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelBarcodeTop.Location = new System.Drawing.Point(2, 46);
            this.labelBarcodeTop.Name = "labelBarcodeTop";
            this.labelBarcodeTop.Size = new System.Drawing.Size(200, 15);
            this.labelBarcodeTop.TabIndex = 5;
            this.labelBarcodeTop.Text = "725102-20110929203721";
            this.labelBarcodeTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBarcodeTop
            // 
            this.panelBarcodeTop.Location = new System.Drawing.Point(3, 3);
            this.panelBarcodeTop.Name = "panelBarcodeTop";
            this.panelBarcodeTop.Size = new System.Drawing.Size(200, 40);
            this.panelBarcodeTop.TabIndex = 4;
            // 
            // labelArtNoLabel
            // 
            this.labelArtNoLabel.AutoSize = true;
            this.labelArtNoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelArtNoLabel.Location = new System.Drawing.Point(127, 79);
            this.labelArtNoLabel.Name = "labelArtNoLabel";
            this.labelArtNoLabel.Size = new System.Drawing.Size(96, 16);
            this.labelArtNoLabel.TabIndex = 8;
            this.labelArtNoLabel.Text = "Article number:";
            this.labelArtNoLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelArtNo
            // 
            this.labelArtNo.AutoSize = true;
            this.labelArtNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelArtNo.Location = new System.Drawing.Point(17, 98);
            this.labelArtNo.Name = "labelArtNo";
            this.labelArtNo.Size = new System.Drawing.Size(366, 73);
            this.labelArtNo.TabIndex = 9;
            this.labelArtNo.Text = "500.979.95";
            this.labelArtNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSupplierLabel
            // 
            this.labelSupplierLabel.AutoSize = true;
            this.labelSupplierLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSupplierLabel.Location = new System.Drawing.Point(27, 172);
            this.labelSupplierLabel.Name = "labelSupplierLabel";
            this.labelSupplierLabel.Size = new System.Drawing.Size(61, 16);
            this.labelSupplierLabel.TabIndex = 10;
            this.labelSupplierLabel.Text = "Supplier:";
            // 
            // labelDateStampLabel
            // 
            this.labelDateStampLabel.AutoSize = true;
            this.labelDateStampLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDateStampLabel.Location = new System.Drawing.Point(27, 198);
            this.labelDateStampLabel.Name = "labelDateStampLabel";
            this.labelDateStampLabel.Size = new System.Drawing.Size(80, 16);
            this.labelDateStampLabel.TabIndex = 11;
            this.labelDateStampLabel.Text = "Date stamp:";
            // 
            // labelQuantityLabel
            // 
            this.labelQuantityLabel.AutoSize = true;
            this.labelQuantityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelQuantityLabel.Location = new System.Drawing.Point(27, 224);
            this.labelQuantityLabel.Name = "labelQuantityLabel";
            this.labelQuantityLabel.Size = new System.Drawing.Size(59, 16);
            this.labelQuantityLabel.TabIndex = 12;
            this.labelQuantityLabel.Text = "Quantity:";
            // 
            // labelWeightLabel
            // 
            this.labelWeightLabel.AutoSize = true;
            this.labelWeightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelWeightLabel.Location = new System.Drawing.Point(27, 251);
            this.labelWeightLabel.Name = "labelWeightLabel";
            this.labelWeightLabel.Size = new System.Drawing.Size(92, 16);
            this.labelWeightLabel.TabIndex = 13;
            this.labelWeightLabel.Text = "Gross Weight:";
            // 
            // labelSupplier
            // 
            this.labelSupplier.AutoSize = true;
            this.labelSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSupplier.Location = new System.Drawing.Point(137, 172);
            this.labelSupplier.Name = "labelSupplier";
            this.labelSupplier.Size = new System.Drawing.Size(43, 16);
            this.labelSupplier.TabIndex = 14;
            this.labelSupplier.Text = "19468";
            this.labelSupplier.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDateStamp
            // 
            this.labelDateStamp.AutoSize = true;
            this.labelDateStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDateStamp.Location = new System.Drawing.Point(144, 198);
            this.labelDateStamp.Name = "labelDateStamp";
            this.labelDateStamp.Size = new System.Drawing.Size(36, 16);
            this.labelDateStamp.TabIndex = 15;
            this.labelDateStamp.Text = "1345";
            this.labelDateStamp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelQuantity
            // 
            this.labelQuantity.AutoSize = true;
            this.labelQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelQuantity.Location = new System.Drawing.Point(158, 224);
            this.labelQuantity.Name = "labelQuantity";
            this.labelQuantity.Size = new System.Drawing.Size(22, 16);
            this.labelQuantity.TabIndex = 16;
            this.labelQuantity.Text = "89";
            this.labelQuantity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelWeight
            // 
            this.labelWeight.AutoSize = true;
            this.labelWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelWeight.Location = new System.Drawing.Point(17, 270);
            this.labelWeight.Name = "labelWeight";
            this.labelWeight.Size = new System.Drawing.Size(231, 73);
            this.labelWeight.TabIndex = 17;
            this.labelWeight.Text = "503 kg";
            // 
            // labelBarcodeBottom
            // 
            this.labelBarcodeBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelBarcodeBottom.Location = new System.Drawing.Point(100, 622);
            this.labelBarcodeBottom.Name = "labelBarcodeBottom";
            this.labelBarcodeBottom.Size = new System.Drawing.Size(200, 15);
            this.labelBarcodeBottom.TabIndex = 7;
            this.labelBarcodeBottom.Text = "725102-20110929203721";
            this.labelBarcodeBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBarcodeBottom
            // 
            this.panelBarcodeBottom.Location = new System.Drawing.Point(32, 548);
            this.panelBarcodeBottom.Name = "panelBarcodeBottom";
            this.panelBarcodeBottom.Size = new System.Drawing.Size(337, 71);
            this.panelBarcodeBottom.TabIndex = 6;
            // 
            // labelBarcodeCenter
            // 
            this.labelBarcodeCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelBarcodeCenter.Location = new System.Drawing.Point(100, 526);
            this.labelBarcodeCenter.Name = "labelBarcodeCenter";
            this.labelBarcodeCenter.Size = new System.Drawing.Size(200, 15);
            this.labelBarcodeCenter.TabIndex = 9;
            this.labelBarcodeCenter.Text = "725102-20110929203721";
            this.labelBarcodeCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBarcodeCenter
            // 
            this.panelBarcodeCenter.Location = new System.Drawing.Point(32, 452);
            this.panelBarcodeCenter.Name = "panelBarcodeCenter";
            this.panelBarcodeCenter.Size = new System.Drawing.Size(337, 71);
            this.panelBarcodeCenter.TabIndex = 8;
            // 
            // labelBarcodeCenterLeft
            // 
            this.labelBarcodeCenterLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelBarcodeCenterLeft.Location = new System.Drawing.Point(29, 430);
            this.labelBarcodeCenterLeft.Name = "labelBarcodeCenterLeft";
            this.labelBarcodeCenterLeft.Size = new System.Drawing.Size(219, 15);
            this.labelBarcodeCenterLeft.TabIndex = 11;
            this.labelBarcodeCenterLeft.Text = "725102-20110929203721";
            this.labelBarcodeCenterLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBarcodeCenterLeft
            // 
            this.panelBarcodeCenterLeft.Location = new System.Drawing.Point(32, 356);
            this.panelBarcodeCenterLeft.Name = "panelBarcodeCenterLeft";
            this.panelBarcodeCenterLeft.Size = new System.Drawing.Size(216, 71);
            this.panelBarcodeCenterLeft.TabIndex = 10;
            // 
            // panelBarcodeCenterRight
            // 
            this.panelBarcodeCenterRight.Location = new System.Drawing.Point(290, 189);
            this.panelBarcodeCenterRight.Name = "panelBarcodeCenterRight";
            this.panelBarcodeCenterRight.Size = new System.Drawing.Size(97, 238);
            this.panelBarcodeCenterRight.TabIndex = 11;
            // 
            // UserControlBigPrintLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelToPrintNew);
            this.Name = "UserControlBigPrintLabel";
            this.Size = new System.Drawing.Size(400, 650);
            this.panelToPrintNew.ResumeLayout(false);
            this.panelToPrintNew.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
