/*
 * Fills the output box with random passwords when the button is clicked, reading how many and how
 * long from two text boxes. Each character comes from a cryptographic generator wrapped as a
 * Random, so the ordinary Next calls stay unchanged.
 */
using System;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;

namespace passgen_cs
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        string[] letters = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z" };
        public readonly Random _random = new SecureRandom();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first means each click replaces the previous batch instead of appending to
            // it.
            outputBox.Text = "";
            // Non-numeric, empty or out-of-range input leaves the box empty.
            if (!int.TryParse(numPasses.Text, out int count) || !int.TryParse(passLen.Text, out int length))
                return;
            for (int i=0; i<count; i++)
            {
                var word = "";
                for(int j=0; j<length; j++)
                {
                    // Picks 1, 2 or 3 with equal odds (uppercase, lowercase or digit), so digits
                    // make up about a third of the characters.
                    int caseType = _random.Next(1, 4);
                    var currLetter = "";
                    if (caseType == 1)
                    {
                        currLetter = letters[_random.Next(0, letters.Length)].ToUpper();
                    }
                    else if (caseType == 2)
                    {
                        currLetter = letters[_random.Next(0, letters.Length)];
                    }
                    else
                    {
                        currLetter = _random.Next(0, 10).ToString();
                    }
                    word += currLetter;
                }
                outputBox.Text += word+"\n";
            }
        }

        private sealed class SecureRandom : Random
        {
            private readonly RandomNumberGenerator _rng = RandomNumberGenerator.Create();

            protected override double Sample()
            {
                var bytes = new byte[8];
                _rng.GetBytes(bytes);
                // Keeping the top 53 bits and dividing by 2^53 gives a double in [0,1) with full
                // mantissa precision; for example, 0.5 scaled by Next(0, 10) gives the digit 5.
                return (BitConverter.ToUInt64(bytes, 0) >> 11) / (double)(1UL << 53);
            }
        }
    }
}
