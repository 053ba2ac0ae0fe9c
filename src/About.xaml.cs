/*
 * Shows the about window and sets its version text to "Version " plus the executing assembly's
 * version number.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;

namespace P90X_iCal_Tool
{
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();

            this.versionTextBlock.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
