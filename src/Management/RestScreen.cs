/*
 * A management screen that is hidden rather than closed, so its state survives between visits.
 * Rest, wait and wait-until-dawn each move Calendar forward and then call RefreshRest. Each time
 * the screen becomes visible, the message is cleared and the labels are refreshed. Escape leaves,
 * and every other key is passed to Status.Relay for the game screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MMTribute.Core;
using MMTribute.Tools;

namespace MMTribute.Management
{
    /// <summary>
    /// Lets the party rest (one food for 8 hours) or wait an hour or until dawn, showing the date
    /// and the food left.
    /// </summary>
    public class RestScreen : Form
    {
        Panel restPanel;
        Label dateLabel;
        Label foodLabel;
        Label messageLabel;

        public RestScreen()
        {
            InitializeComponent();
            // restPanel exists only after InitializeComponent, so the image is loaded afterwards.
            restPanel.BackgroundImage = Image.FromFile(Application.StartupPath + "/Media/Images/panel_768x512.jpg");
        }

        public void Exit()
        {
            Hide();
            // Exit both clears the management flag and resumes the TimeKeeper.
            Status.ManagementScreenUp = false;
            TimeKeeper.Resume();
        }

        void RefreshRest()
        {
            dateLabel.Text = Calendar.Date();
            foodLabel.Text = "Food: " + Party.Party.Food;
        }

        void Rest()
        {
            // Without food no time passes and only the message changes.
            if (Party.Party.Food > 0)
            {
                Party.Party.Food--;
                Calendar.AddHours(8);
                messageLabel.Text = "";
            }
            else
                messageLabel.Text = "There is no food left to rest on.";
            RefreshRest();
        }

        void WaitHour()
        {
            Calendar.AddHours(1);
            RefreshRest();
        }

        /// <summary>
        /// Waits until today's dawn, or the next day's once it is dawn or past.
        /// </summary>
        void WaitUntilDawn()
        {
            // Minutes since midnight; if an hour had 60 minutes and dawn were at minute 360, at
            // 22:00 now is 1320 and the wait is 1440 - 1320 + 360 = 480 minutes.
            int now = Calendar.Hour * Calendar.MinutesPerHour + Calendar.Minute;
            if (now < Calendar.DawnMinute)
                Calendar.AddMinutes(Calendar.DawnMinute - now);
            else
                Calendar.AddMinutes(Calendar.HoursPerDay * Calendar.MinutesPerHour - now + Calendar.DawnMinute);
            RefreshRest();
        }

        private void RestScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Escape: Exit(); break;
                default: Status.Relay(sender, e); break;
            }
            // Every key is marked handled, Escape and relayed keys alike.
            e.Handled = true;
        }

        private void RestScreen_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                messageLabel.Text = "";
                RefreshRest();
            }
        }

        private void InitializeComponent()
        {
            restPanel = new Panel();
            dateLabel = new CustomLabel(48, 96, 672, 32, Color.Gold, Color.Black);
            foodLabel = new CustomLabel(48, 144, 672, 32, Color.Gold, Color.Black);
            messageLabel = new CustomLabel(48, 192, 672, 32, Color.White, Color.Black);
            Label restLabel = new CustomLabel(48, 48, Color.Gold, Color.Black, "Rest");
            restLabel.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
            dateLabel.Font = foodLabel.Font = messageLabel.Font = new Font("Microsoft Sans Serif", 12F);
            restPanel.Controls.AddRange(new Control[] { restLabel, dateLabel, foodLabel, messageLabel });
            restPanel.BackColor = Color.Black;
            restPanel.BackgroundImageLayout = ImageLayout.Stretch;
            restPanel.Location = new Point(32, 32);
            restPanel.Size = new Size(768, 512);

            Controls.Add(restPanel);
            Controls.Add(new CustomButton(836, 56, 160, 40, "Rest", (s, e) => Rest()));
            Controls.Add(new CustomButton(836, 136, 160, 40, "Wait 1 hour", (s, e) => WaitHour()));
            Controls.Add(new CustomButton(836, 224, 160, 40, "Wait until dawn", (s, e) => WaitUntilDawn()));
            Controls.Add(new CustomButton(836, 464, 160, 40, "Exit", (s, e) => Exit()));
            foreach (Control control in Controls)
                control.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);

            BackColor = Color.Black;
            ClientSize = new Size(1024, 576);
            ForeColor = Color.Gold;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "RestScreen";
            StartPosition = FormStartPosition.Manual;
            Text = "RestScreen";
            TopMost = true;
            KeyPress += RestScreen_KeyPress;
            VisibleChanged += RestScreen_VisibleChanged;
        }
    }
}
