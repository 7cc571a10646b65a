using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace IxsaTia
{
public class FormTempProfile : Form
{
    //Required designer variable.
    private IContainer components = null;
    private PictureBox pictureBoxProfile;
    private Button btnOK;
    private Label labelTempHighLeft;
    private Label labelTempLowLeft;
    private Label labelTempHighRight;
    private Label labelTempLowRight;
    private Label labelMessage;
    public FormTempProfile(string TempHighLeft, string TempHighRight, string TempLowLeft, string TempLowRight)
    {
        InitializeComponent();
        labelTempHighLeft.Text = TempHighLeft;
        labelTempHighRight.Text = TempHighRight;
        labelTempLowLeft.Text = TempLowLeft;
        labelTempLowRight.Text = TempLowRight;
    }
    public void PaintTempProfile(double THighLeft, double THighRight, double TLowLeft, double TLowRight, string ProfileType, bool IsCross, bool IsCoCurrent, double TSat0, double TSat1, double TSat1Evap)
    {
        switch (ProfileType)
        {
            case "Evaporator":
            case "Economizer":
                PaintTempProfileEvaporator(THighLeft, THighRight, TLowLeft, TLowRight, IsCross, IsCoCurrent, TSat1);
                break;
            case "Condenser":
                PaintTempProfileCondenser(THighLeft, THighRight, TLowLeft, TLowRight, IsCross, IsCoCurrent, TSat1, TSat0);
                break;
            case "Cascade condenser":
                PaintTempProfileCascadeCondenser(THighLeft, THighRight, TLowLeft, TLowRight, IsCross, IsCoCurrent, TSat1, TSat0, TSat1Evap);
                break;
            default:
                PaintTempProfileSingle(THighLeft, THighRight, TLowLeft, TLowRight, IsCross, IsCoCurrent);
                break;
        }
    }
    public string MessageString
    {
        set
        {
            labelMessage.Text = value;
        }
    }
    //Display single-phase temperature profiles
    public void PaintTempProfileSingle(double THighLeft, double THighRight, double TLowLeft, double TLowRight, bool IsCross, bool IsCoCurrent)
    {
        int x1 = 0;
        int y1 = 0;
        int width = 208;
        int height = 150;
        Image TempProfile = new Bitmap(width, height);
        Graphics g = Graphics.FromImage(TempProfile);
        g.Clear(Color.Black);
        float penwidth = 4;
        Pen pen = new Pen(Color.Red, penwidth);
        //Display arrows at the ends of drawn lines
        pen.EndCap = LineCap.ArrowAnchor;
        Pen bpen = new Pen(Color.Blue, penwidth);
        //Display arrows at the ends of drawn lines
        bpen.EndCap = LineCap.ArrowAnchor;
        int UpLimit = y1 + height / 5;
        int DowLimit = y1 + height * 4 / 5;
        double maxtemp = Math.Max(Math.Max(THighLeft, THighRight), Math.Max(TLowLeft, TLowRight));
        double mintemp = Math.Min(Math.Min(THighLeft, THighRight), Math.Min(TLowLeft, TLowRight));
        int yHL = (int)maxtemp;
        int yHR = (int)maxtemp;
        int yLL = (int)maxtemp;
        int yLR = (int)maxtemp;
        if (maxtemp - mintemp > 0)
        {
            yHL = (int)((THighLeft - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yHR = (int)((THighRight - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yLL = (int)((TLowLeft - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yLR = (int)((TLowRight - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
        }
        Point HL = new Point(x1, yHL);
        Point HR = new Point(x1 + width, yHR);
        Point LL = new Point(x1, yLL);
        Point LR = new Point(x1 + width, yLR);
        if (IsCoCurrent)
        {
            if (IsCross)
            {
                g.DrawLine(pen, HL, LR);
                g.DrawLine(bpen, LL, HR);
            }
            else
            {
                g.DrawLine(pen, HL, HR);
                g.DrawLine(bpen, LL, LR);
            }
        }
        else
        {
            if (IsCross)
            {
                g.DrawLine(pen, HL, LR);
                g.DrawLine(bpen, HR, LL);
            }
            else
            {
                g.DrawLine(pen, HL, HR);
                g.DrawLine(bpen, LR, LL);
            }
        }
        pictureBoxProfile.Image = TempProfile;
    }
    //Display evaporator temperature profiles
    public void PaintTempProfileEvaporator(double THighLeft, double THighRight, double TLowLeft, double TLowRight, bool IsCross, bool IsCoCurrent, double TSat1)
    {
        int x1 = 0;
        int y1 = 0;
        int width = 208;
        int height = 150;
        Image TempProfile = new Bitmap(width, height);
        Graphics g = Graphics.FromImage(TempProfile);
        g.Clear(Color.Black);
        float penwidth = 4;
        Pen pen = new Pen(Color.Red, penwidth);
        //Display arrows at the ends of drawn lines
        pen.EndCap = LineCap.ArrowAnchor;
        Pen bpen = new Pen(Color.Blue, penwidth);
        //Display arrows at the ends of drawn lines
        bpen.EndCap = LineCap.ArrowAnchor;
        int UpLimit = y1 + height / 5;
        int DowLimit = y1 + height * 4 / 5;
        double maxtemp = Math.Max(Math.Max(THighLeft, THighRight), Math.Max(TLowLeft, TLowRight));
        double mintemp = Math.Min(Math.Min(THighLeft, THighRight), Math.Min(TLowLeft, TLowRight));
        mintemp = Math.Min(mintemp, TSat1);
        int yHL = (int)maxtemp;
        int yHR = (int)maxtemp;
        int yLL = (int)maxtemp;
        int yLR = (int)maxtemp;
        int yT1 = (int)maxtemp;
        if (maxtemp - mintemp > 0)
        {
            yHL = (int)((THighLeft - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yHR = (int)((THighRight - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yLL = (int)((TLowLeft - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yLR = (int)((TLowRight - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yT1 = (int)((TSat1 - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
        }
        Point HL = new Point(x1, yHL);
        Point HR = new Point(x1 + width, yHR);
        Point LL = new Point(x1, yLL);
        Point LR = new Point(x1 + width, yLR);
        //The point of phase change
        int xT1 = 3;
        if (TLowRight - TSat1 < 0.01)
        {
            xT1 = 4;
        }
        Point T1 = new Point(x1 + width * xT1 / 4, yT1);
        if (IsCoCurrent)
        {
            if (IsCross)
            {
                g.DrawLine(pen, HL, LR);
                g.DrawLine(bpen, LL, T1);
                g.DrawLine(bpen, T1, HR);
            }
            else
            {
                g.DrawLine(pen, HL, HR);
                g.DrawLine(bpen, LL, T1);
                g.DrawLine(bpen, T1, LR);
            }
        }
        else
        {
            if (IsCross)
            {
                g.DrawLine(pen, LR, HL);
                g.DrawLine(bpen, LL, T1);
                g.DrawLine(bpen, T1, HR);
            }
            else
            {
                g.DrawLine(pen, HR, HL);
                g.DrawLine(bpen, LL, T1);
                g.DrawLine(bpen, T1, LR);
            }
        }
        pictureBoxProfile.Image = TempProfile;
    }
    //Display condenser temperature profiles (TSat0: subcooled liquid state, TSat1: phase change)
    public void PaintTempProfileCondenser(double THighLeft, double THighRight, double TLowLeft, double TLowRight, bool IsCross, bool IsCoCurrent, double TSat1, double TSat0)
    {
        int x1 = 0;
        int y1 = 0;
        int width = 208;
        int height = 150;
        Image TempProfile = new Bitmap(width, height);
        Graphics g = Graphics.FromImage(TempProfile);
        g.Clear(Color.Black);
        float penwidth = 4;
        Pen pen = new Pen(Color.Red, penwidth);
        //Display arrows at the ends of drawn lines
        pen.EndCap = LineCap.ArrowAnchor;
        Pen bpen = new Pen(Color.Blue, penwidth);
        //Display arrows at the ends of drawn lines
        bpen.EndCap = LineCap.ArrowAnchor;
        int UpLimit = y1 + height / 5;
        int DowLimit = y1 + height * 4 / 5;
        double maxtemp = Math.Max(Math.Max(THighLeft, THighRight), Math.Max(TLowLeft, TLowRight));
        maxtemp = Math.Max(Math.Max(maxtemp, TSat1), TSat0);
        double mintemp = Math.Min(Math.Min(THighLeft, THighRight), Math.Min(TLowLeft, TLowRight));
        mintemp = Math.Min(Math.Min(mintemp, TSat1), TSat0);
        int yHL = (int)maxtemp;
        int yHR = (int)maxtemp;
        int yLL = (int)maxtemp;
        int yLR = (int)maxtemp;
        int yT1 = (int)maxtemp;
        int yT0 = (int)maxtemp;
        if (maxtemp - mintemp > 0)
        {
            yHL = (int)((THighLeft - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yHR = (int)((THighRight - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yLL = (int)((TLowLeft - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yLR = (int)((TLowRight - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yT1 = (int)((TSat1 - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yT0 = (int)((TSat0 - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
        }
        Point HL = new Point(x1, yHL);
        Point HR = new Point(x1 + width, yHR);
        Point LL = new Point(x1, yLL);
        Point LR = new Point(x1 + width, yLR);
        //The point of phase change
        int xT1 = 9;
        if (THighRight - TSat1 < 0.01)
        {
            xT1 = 10;
        }
        Point T1 = new Point(x1 + width * xT1 / 10, yT1);
        //The point of subcooling
        int xT0 = 1;
        if (IsCross)
        {
            if (TSat0 - TLowLeft < 0.01)
            {
                xT0 = 0;
            }
        }
        else
        {
            if (TSat0 - THighLeft < 0.01)
            {
                xT0 = 0;
            }
        }

        Point T0 = new Point(x1 + width * xT0 / 10, yT0);
        if (IsCoCurrent)
        {
            if (IsCross)
            {
                g.DrawLine(pen, HR, T1);
                g.DrawLine(pen, T1, T0);
                g.DrawLine(pen, T0, LL);

                g.DrawLine(bpen, LR, HL);
            }
            else
            {
                g.DrawLine(pen, HR, T1);
                g.DrawLine(pen, T1, T0);
                g.DrawLine(pen, T0, HL);

                g.DrawLine(bpen, LR, LL);
            }
        }
        else
        {
            if (IsCross)
            {
                g.DrawLine(pen, HR, T1);
                g.DrawLine(pen, T1, T0);
                g.DrawLine(pen, T0, LL);

                g.DrawLine(bpen, HL, LR);
            }
            else
            {
                g.DrawLine(pen, HR, T1);
                g.DrawLine(pen, T1, T0);
                g.DrawLine(pen, T0, HL);

                g.DrawLine(bpen, LL, LR);
            }
        }
        pictureBoxProfile.Image = TempProfile;
    }
    //Display cascade condenser temperature profiles (TSat0: subcooled liquid state, TSat1: phase change)
    public void PaintTempProfileCascadeCondenser(double THighLeft, double THighRight, double TLowLeft, double TLowRight, bool IsCross, bool IsCoCurrent, double TSat1, double TSat0, double TSat1Evap)
    {
        int x1 = 0;
        int y1 = 0;
        int width = 208;
        int height = 150;
        Image TempProfile = new Bitmap(width, height);
        Graphics g = Graphics.FromImage(TempProfile);
        g.Clear(Color.Black);
        float penwidth = 4;
        Pen pen = new Pen(Color.Red, penwidth);
        //Display arrows at the ends of drawn lines
        pen.EndCap = LineCap.ArrowAnchor;
        Pen bpen = new Pen(Color.Blue, penwidth);
        //Display arrows at the ends of drawn lines
        bpen.EndCap = LineCap.ArrowAnchor;
        int UpLimit = y1 + height / 5;
        int DowLimit = y1 + height * 4 / 5;
        double maxtemp = Math.Max(Math.Max(THighLeft, THighRight), Math.Max(TLowLeft, TLowRight));
        maxtemp = Math.Max(Math.Max(maxtemp, TSat1), TSat0);
        double mintemp = Math.Min(Math.Min(THighLeft, THighRight), Math.Min(TLowLeft, TLowRight));
        mintemp = Math.Min(Math.Min(mintemp, TSat1), TSat0);
        int yHL = (int)maxtemp;
        int yHR = (int)maxtemp;
        int yLL = (int)maxtemp;
        int yLR = (int)maxtemp;
        int yT1 = (int)maxtemp;
        int yT0 = (int)maxtemp;
        int yT2 = (int)maxtemp;
        if (maxtemp - mintemp > 0)
        {
            yHL = (int)((THighLeft - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yHR = (int)((THighRight - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yLL = (int)((TLowLeft - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yLR = (int)((TLowRight - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yT1 = (int)((TSat1 - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yT0 = (int)((TSat0 - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
            yT2 = (int)((TSat1Evap - mintemp) / (maxtemp - mintemp) * (UpLimit - DowLimit) + DowLimit);
        }
        Point HL = new Point(x1, yHL);
        Point HR = new Point(x1 + width, yHR);
        Point LL = new Point(x1, yLL);
        Point LR = new Point(x1 + width, yLR);
        //The point of phase change
        int xT1 = 9;
        if (THighRight - TSat1 < 0.01)
        {
            xT1 = 10;
        }
        Point T1 = new Point(x1 + width * xT1 / 10, yT1);
        //The point of subcooling
        int xT0 = 1;
        if (IsCross)
        {
            if (TSat0 - TLowLeft < 0.01)
            {
                xT0 = 0;
            }
        }
        else
        {
            if (TSat0 - THighLeft < 0.01)
            {
                xT0 = 0;
            }
        }

        Point T0 = new Point(x1 + width * xT0 / 10, yT0);
        //The point of phase change - the evaporator side
        Point T2;
        if (IsCoCurrent)
        {
            xT1 = 1;
            if (IsCross)
            {
                if (THighLeft - TSat1Evap < 0.01)
                {
                    xT1 = 0;
                }
                T2 = new Point(x1 + width * xT1 / 4, yT2);
                g.DrawLine(pen, HR, T1);
                g.DrawLine(pen, T1, T0);
                g.DrawLine(pen, T0, LL);

                g.DrawLine(bpen, LR, T2);
                g.DrawLine(bpen, T2, HL);
            }
            else
            {
                if (TLowLeft - TSat1Evap < 0.01)
                {
                    xT1 = 0;
                }
                T2 = new Point(x1 + width * xT1 / 4, yT2);
                g.DrawLine(pen, HR, T1);
                g.DrawLine(pen, T1, T0);
                g.DrawLine(pen, T0, HL);

                g.DrawLine(bpen, LR, T2);
                g.DrawLine(bpen, T2, LL);
            }
        }
        else
        {
            xT1 = 3;
            if (IsCross)
            {
                if (TLowRight - TSat1Evap < 0.01)
                {
                    xT1 = 4;
                }
                T2 = new Point(x1 + width * xT1 / 4, yT2);
                g.DrawLine(pen, HR, T1);
                g.DrawLine(pen, T1, T0);
                g.DrawLine(pen, T0, LL);

                g.DrawLine(bpen, HL, T2);
                g.DrawLine(bpen, T2, LR);
            }
            else
            {
                if (TLowRight - TSat1Evap < 0.01)
                {
                    xT1 = 4;
                }
                T2 = new Point(x1 + width * xT1 / 4, yT2);
                g.DrawLine(pen, HR, T1);
                g.DrawLine(pen, T1, T0);
                g.DrawLine(pen, T0, HL);

                g.DrawLine(bpen, LL, T2);
                g.DrawLine(bpen, T2, LR);
            }
        }
        pictureBoxProfile.Image = TempProfile;
    }
    private void btnOK_Click(
    object sender, EventArgs e)
    {
        // Close the Form.
        this.Close();
    }
    private void updateFormTempProfileUILanguage()
    {
        System.ComponentModel.ComponentResourceManager RM = new System.ComponentModel.ComponentResourceManager(typeof(FormMultiCalcNew));

        RM.ApplyResources(this, this.Name);

        RM.ApplyResources(btnOK, btnOK.Name);

    }
    private void FormTempProfile_Load(object sender, EventArgs e)
    {
        updateFormTempProfileUILanguage();
    }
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTempProfile));
        this.pictureBoxProfile = new System.Windows.Forms.PictureBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.labelTempHighLeft = new System.Windows.Forms.Label();
        this.labelTempLowLeft = new System.Windows.Forms.Label();
        this.labelTempHighRight = new System.Windows.Forms.Label();
        this.labelTempLowRight = new System.Windows.Forms.Label();
        this.labelMessage = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfile)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureBoxProfile
        // 
        resources.ApplyResources(this.pictureBoxProfile, "pictureBoxProfile");
        this.pictureBoxProfile.Name = "pictureBoxProfile";
        this.pictureBoxProfile.TabStop = false;
        // 
        // btnOK
        // 
        resources.ApplyResources(this.btnOK, "btnOK");
        this.btnOK.Name = "btnOK";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // labelTempHighLeft
        // 
        resources.ApplyResources(this.labelTempHighLeft, "labelTempHighLeft");
        this.labelTempHighLeft.Name = "labelTempHighLeft";
        // 
        // labelTempLowLeft
        // 
        resources.ApplyResources(this.labelTempLowLeft, "labelTempLowLeft");
        this.labelTempLowLeft.Name = "labelTempLowLeft";
        // 
        // labelTempHighRight
        // 
        resources.ApplyResources(this.labelTempHighRight, "labelTempHighRight");
        this.labelTempHighRight.Name = "labelTempHighRight";
        // 
        // labelTempLowRight
        // 
        resources.ApplyResources(this.labelTempLowRight, "labelTempLowRight");
        this.labelTempLowRight.Name = "labelTempLowRight";
        // 
        // labelMessage
        // 
        resources.ApplyResources(this.labelMessage, "labelMessage");
        this.labelMessage.Name = "labelMessage";
        // 
        // FormTempProfile
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.labelMessage);
        this.Controls.Add(this.labelTempLowRight);
        this.Controls.Add(this.labelTempHighRight);
        this.Controls.Add(this.labelTempLowLeft);
        this.Controls.Add(this.labelTempHighLeft);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.pictureBoxProfile);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "FormTempProfile";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.TopMost = true;
        this.Load += new System.EventHandler(this.FormTempProfile_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfile)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
}
