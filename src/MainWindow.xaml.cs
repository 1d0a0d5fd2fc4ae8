/*
 * Runs a minute countdown: Start turns the selected minutes into seconds in a shared field and
 * starts a one-second DispatcherTimer, whose Tick handler counts the field down, shows it as mm:ss
 * and stops with a notice at zero.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace TimerApp
{
    public partial class MainWindow : Window
    {
        private DispatcherTimer _timer;
        /// <summary>
        /// Seconds left, written by Start and counted down by Tick.
        /// </summary>
        private int _remainingTime;

        public MainWindow()
        {
            InitializeComponent();
            _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromSeconds(1);
            _timer.Tick += Timer_Tick;
        }

        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            // The item's text must parse as whole minutes, e.g. "5" gives 300 seconds.
            if (TimeComboBox.SelectedItem is ComboBoxItem selectedItem && int.TryParse(selectedItem.Content.ToString(), out int minutes))
            {
                _remainingTime = minutes * 60; // 分を秒に変換
                CountdownText.Text = TimeSpan.FromSeconds(_remainingTime).ToString(@"mm\:ss");
                _timer.Start();
            }
            else
            {
                MessageBox.Show("有効な時間を選択してください。", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void StopButton_Click(object sender, RoutedEventArgs e)
        {
            // The remaining seconds are left as they are, and the next Start overwrites them.
            _timer.Stop();
            CountdownText.Text = "00:00";
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (_remainingTime > 0)
            {
                _remainingTime--;
                CountdownText.Text = TimeSpan.FromSeconds(_remainingTime).ToString(@"mm\:ss");
            }
            // Checked after the decrement, so the tick that reaches zero stops the timer at once;
            // choosing 0 minutes stops it on the first tick.
            if (_remainingTime == 0)
            {
                _timer.Stop();
                MessageBox.Show("タイマーが終了しました！", "通知", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
    }
}
