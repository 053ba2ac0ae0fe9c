/*
 * Drives the main window of a tool that builds workout calendars and shifts events in existing
 * iCalendar files. On the first tab, GenerateAndSaveToFile reads the start date, an optional start
 * time and the week-number option, and picks a fixed list of workout names by the schedule combo
 * box index, or reads one from a line-separated text file. It passes that list to
 * GenerateCalendar.CreateNew and writes the result's text to a chosen .ics file. On the second
 * tab, ImportCalendar parses a file into importediCal, and SaveModified later copies it, moves
 * every event on or after a chosen date forward by a number of days, and writes the copy. The menu
 * save item serves both tabs, and its enabled state follows SaveModifiedButton while the second
 * tab is shown.
 */
using System;
using System.IO;
using System.Windows;
using System.Collections.Generic;

namespace P90X_iCal_Tool
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the calendar most recently built by GenerateAndSaveToFile. It is overwritten on
        /// each generate and read back only in that method, to write the file and report the event
        /// count.
        /// </summary>
        private iCalendar iCal = null;

        //Variables to control importing and modifing an iCalendar
        private string openediCalFilePath = "";
        /// <summary>
        /// Calendar parsed by ImportCalendar and used as the source for SaveModified. It is null
        /// until an import parses without throwing, and SaveModified checks for null before doing
        /// anything, so the modify flow cannot save before a file is loaded.
        /// </summary>
        private iCalendar importediCal = null;

        public MainWindow()
        {
            // InitializeComponent creates the named controls from the XAML, and every handler
            // below reads those controls, so nothing may touch them before this call.
            InitializeComponent();
        }

        #region Window Events

        /// <summary>
        /// Runs after the window has loaded, when the controls exist, and seeds both pickers with
        /// the current moment so GenerateAndSaveToFile has a date and time even if the user never
        /// touches them.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Set the default start date and time
            this.startDatePicker.SelectedDate = DateTime.Now;
            this.startDateTimeUpDown.Value = DateTime.Now;
            // The Text properties are copied from the values just set so the controls show the
            // same moment at once; SelectedDate and Value are nullable, and a nullable's ToString
            // gives an empty string when it holds no value.
            this.startDatePicker.Text = this.startDatePicker.SelectedDate.ToString();
            this.startDateTimeUpDown.Text = this.startDateTimeUpDown.Value.ToString();
        }

        /// <summary>
        /// Enables the time picker when the user opts into a start time. If the picker was cleared,
        /// either with no value or with empty text, it is refilled with the current moment, so
        /// GenerateAndSaveToFile does not read an empty time while the box is checked.
        /// </summary>
        private void startTimeCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            this.startDateTimeUpDown.IsEnabled = true;
            if (!this.startDateTimeUpDown.Value.HasValue || this.startDateTimeUpDown.Text == "")
            {
                this.startDateTimeUpDown.Value = DateTime.Now;
            }
        }

        private void startTimeCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Only disables the picker and keeps its value. GenerateAndSaveToFile ignores that
            // value whenever the box is unchecked, so the saved start stays at midnight of the
            // chosen day.
            this.startDateTimeUpDown.IsEnabled = false;
        }

        private void OpenButton_Click(object sender, RoutedEventArgs e)
        {
            ImportCalendar();
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            GenerateAndSaveToFile();
        }

        /// <summary>
        /// Unlike the open button, the menu path switches to the second tab afterwards, whether the
        /// import succeeded, failed or was cancelled, so the user lands on the controls that show
        /// the result.
        /// </summary>
        private void importMenuItem_Click(object sender, RoutedEventArgs e)
        {
            //Load iCal file to make modifications to
            ImportCalendar();
            this.MainTabControl.SelectedIndex = 1;
        }

        /// <summary>
        /// The single menu save item serves both tabs: index 0 builds a new calendar and index 1
        /// writes the shifted copy of the imported one. Any other tab index does nothing.
        /// </summary>
        private void saveMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (this.MainTabControl.SelectedIndex == 0)
            {
                GenerateAndSaveToFile();
            }
            else if (this.MainTabControl.SelectedIndex == 1)
            {
                SaveModified();
            }
        }

        private void exitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SaveModifiedButton_Click(object sender, RoutedEventArgs e)
        {
            SaveModified();
        }

        /// <summary>
        /// ShowDialog blocks until the About window closes; Owner is set first so that dialog is
        /// tied to this window.
        /// </summary>
        private void aboutMenuItem_Click(object sender, RoutedEventArgs e)
        {
            //Show the about dialog
            About about = new About();
            about.Owner = this;
            about.ShowDialog();
        }

        /// <summary>
        /// Keeps the save menu item in step with the tab in view. On the second tab it mirrors
        /// SaveModifiedButton, which ImportCalendar enables only after a successful parse; on the
        /// other tab it is left enabled.
        /// </summary>
        private void TabItem_GotFocus(object sender, RoutedEventArgs e)
        {
            if (this.MainTabControl.SelectedIndex == 1)
            {
                this.saveMenuItem.IsEnabled = this.SaveModifiedButton.IsEnabled;
            }
            else
            {
                this.saveMenuItem.IsEnabled = true;
            }
        }

        #endregion

        /// <summary>
        /// Shows an open dialog for .ics files and reports whether the user picked one. filePath is
        /// set to an empty string before the dialog opens, so on cancel the caller's variable is
        /// blanked rather than left holding the previous path. Any result other than Cancel counts
        /// as a choice, and the dialog is disposed on both paths.
        /// </summary>
        private bool openiCalFile(out string filePath)
        {
            //Use a standard dialog class to perform this, since it will be functionally the same
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            filePath = "";
            openFileDialog.DefaultExt = ".ics";
            openFileDialog.Filter = "iCal File (*.ics)|*.ics|All Files (*.*)|*.*";

            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                filePath = openFileDialog.FileName;
                openFileDialog.Dispose();
                return true;
            }

            openFileDialog.Dispose();
            return false;
        }

        /// <summary>
        /// Builds a new calendar from the first tab's settings and writes it to a file the user
        /// chooses. The event list is picked before the save dialog appears, so an unhandled
        /// schedule index, a cancelled text-file dialog or an empty text file ends the method
        /// without asking for a save location.
        /// </summary>
        private void GenerateAndSaveToFile()
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();

            saveFileDialog.Title = "Save New iCal File";
            saveFileDialog.Filter = "iCal File (*.ics)|*.ics|All Files (*.*)|*.*";
            saveFileDialog.DefaultExt = ".ics";

            // IsChecked is a nullable bool; an indeterminate checkbox is treated as unchecked.
            bool setTime = this.startTimeCheckBox.IsChecked ?? false;
            bool includeWeekNumber = this.weekNoCheckBox.IsChecked ?? false;

            // Date strips any time of day, giving midnight of the picked day; if no date is
            // picked, the current day is used.
            DateTime newStartDate = (this.startDatePicker.SelectedDate ?? DateTime.Now).Date;
            if (setTime)
            {
                //Modify the new start date.  The date part will always be 12am, so just add hours and minutes
                DateTime startTime = this.startDateTimeUpDown.Value ?? DateTime.Now;
                // Only hours and minutes are carried over. For example, a picked time of 18:45:30
                // turns midnight of the chosen day into 18:45 on that day; the seconds and the
                // date part of the time picker are dropped.
                newStartDate = newStartDate.AddHours(startTime.Hour);
                newStartDate = newStartDate.AddMinutes(startTime.Minute);
            }
            

            // The combo box index chooses both the list and the calendar name. Only indices 0 to
            // 5, 7, 8 and 10 produce a calendar; any other index falls through to the final
            // return. The fourth argument passed to CreateNew is the inverse of setTime, so it is
            // true exactly when no start time was chosen.
            if (this.ScheduleTypeComboBox.SelectedIndex == 0) //P90X Classic
            {
                // Every branch passes an empty string as the second argument and the same start
                // date and flags; only the name and the list differ from one branch to the next.
                iCal = GenerateCalendar.CreateNew("P90X Classic", "", GetP90XClassicEventList(), newStartDate, !setTime, includeWeekNumber);
            }
            else if(this.ScheduleTypeComboBox.SelectedIndex == 1) //P90X Doubles
            {
                iCal = GenerateCalendar.CreateNew("P90X Doubles", "", GetP90XDoublesEventList(), newStartDate, !setTime, includeWeekNumber);
            }
            else if (this.ScheduleTypeComboBox.SelectedIndex == 2) //P90X Lean
            {
                iCal = GenerateCalendar.CreateNew("P90X Lean", "", GetP90XLeanEventList(), newStartDate, !setTime, includeWeekNumber);
            }
            else if (this.ScheduleTypeComboBox.SelectedIndex == 3) //P90X Classic 6 Week Phases
            {
                // Index 3 uses the longer list: 21 weeks of seven entries, 147 in all, against the
                // 91 entries of each other fixed list.
                iCal = GenerateCalendar.CreateNew("P90X Classic 6 Week Phases", "", GetP90XClassicExtendedEventList(), newStartDate, !setTime, includeWeekNumber);
            }
            else if (this.ScheduleTypeComboBox.SelectedIndex == 4) //P90X3 Classic
            {
                iCal = GenerateCalendar.CreateNew("P90X3 Classic", "", GetP90X_3_ClassicEventList(), newStartDate, !setTime, includeWeekNumber);
            }
            else if (this.ScheduleTypeComboBox.SelectedIndex == 5) //P90X3 Lean
            {
                iCal = GenerateCalendar.CreateNew("P90X3 Lean", "", GetP90X_3_LeanEventList(), newStartDate, !setTime, includeWeekNumber);
            }
            else if (this.ScheduleTypeComboBox.SelectedIndex == 7) //P90X3 Mass
            {
                iCal = GenerateCalendar.CreateNew("P90X3 Mass", "", GetP90X_3_MassEventList(), newStartDate, !setTime, includeWeekNumber);
            }
            else if (this.ScheduleTypeComboBox.SelectedIndex == 8) //P90X3 Doubles
            {
                iCal = GenerateCalendar.CreateNew("P90X3 Doubles", "", GetP90X_3_DoublesEventList(), newStartDate, !setTime, includeWeekNumber);
            }
            else if (this.ScheduleTypeComboBox.SelectedIndex == 10) //From File
            {
                // GetFromFileEventList returns null when its dialog is cancelled, which ends the
                // method silently here; a list, even an empty one, means a file was chosen.
                List<string> eventList = GetFromFileEventList();
                if (eventList == null)
                    return;

                // An empty list means the file held only blank or whitespace lines, or reading
                // failed before the first line. In both cases nothing is generated and the user is
                // told.
                if (eventList.Count > 0)
                {
                    // A file-based list always gets the same calendar name, whatever file it came
                    // from.
                    iCal = GenerateCalendar.CreateNew("Custom Calendar", "", eventList, newStartDate, !setTime, includeWeekNumber);
                }
                else
                {
                    this.InfoTextBlock.Text = "No events read from text file!";
                    MessageBox.Show("Text file returned no events!", "Calendar Not Created", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }
            else
                return;

            // Only reached after one of the branches above has just assigned iCal, so the calendar
            // written matches the current settings.
            if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    // The false argument makes StreamWriter overwrite an existing file instead of
                    // appending to it, so saving over an old calendar replaces its contents.
                    using(StreamWriter outputStreamWriter = new StreamWriter(saveFileDialog.FileName, false))
                    {
                        outputStreamWriter.Write(iCal.GenerateiCalContents());
                        outputStreamWriter.Close();
                        // The count is read from iCal.EventList after CreateNew, so it reports
                        // what the calendar holds rather than the length of the input list.
                        this.InfoTextBlock.Text = string.Format("Saved {0} events to new calendar", iCal.EventList.Count);
                    }
                }
                catch (Exception)
                {
                    // Any exception while opening or writing the file, such as a locked or
                    // read-only path, becomes this status text. No dialog is shown, and the method
                    // goes on to dispose the save dialog.
                    this.InfoTextBlock.Text = "Save failed!";
                }
                
            }

            saveFileDialog.Dispose();
            
        }

        /// <summary>
        /// Writes a copy of the imported calendar in which every event starting on or after the
        /// date in insertDatePicker is moved forward by the number of days in daysUpDown. It needs
        /// both a selected date and a prior successful import, checked in that order, and returns
        /// after a message box if either is missing.
        /// </summary>
        private void SaveModified()
        {
            if (!this.insertDatePicker.SelectedDate.HasValue)
            {
                System.Windows.Forms.MessageBox.Show("Please select a starting date to insert delay from.", "Not so fast...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            // Because the date check runs first, a user with neither set is asked for the date
            // before being asked to load a file.
            if (importediCal == null)
            {
                System.Windows.Forms.MessageBox.Show("Please load an existing iCal (ics) file.", "Not so fast...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();

            saveFileDialog.Title = "Save New Modifed iCal File";
            saveFileDialog.Filter = "iCal File (*.ics)|*.ics|All Files (*.*)|*.*";
            saveFileDialog.DefaultExt = ".ics";

            //Create the calendar file
            iCalendar outputiCal = (iCalendar)importediCal.Clone();
            // The shifts are made on the object returned by Clone, not on importediCal itself. The
            // copy's method is set to REQUEST, the iCalendar method value for a calendar sent as a
            // request or update.
            outputiCal.Method = "REQUEST";

            //Go through the events and modify any scheduled after the selected start date
            foreach (var iCalEvent in outputiCal.EventList)
            {
                // DateTime.CompareTo receives the boxed nullable date, which holds a value because
                // of the check at the top. When the picked date is at midnight, an event at any
                // time on that day qualifies: with picked day D and an event at 07:00 on D, the
                // comparison gives 1, so the event moves.
                if (iCalEvent.StartDate.CompareTo(this.insertDatePicker.SelectedDate) >= 0)
                {
                    // Start and end move by the same amount, so each event keeps its length; a
                    // delay of 3 moves an event from day 10 to day 13, with its end alongside. A
                    // null in daysUpDown becomes 0, which leaves the dates unchanged but still
                    // counts the event as updated below, raising a Sequence of 0 to 1.
                    iCalEvent.StartDate = iCalEvent.StartDate.AddDays(this.daysUpDown.Value ?? 0);
                    iCalEvent.EndDate = iCalEvent.EndDate.AddDays(this.daysUpDown.Value ?? 0);

                    //Increment the sequence since this is an update
                    iCalEvent.Sequence = iCalEvent.Sequence + 1;
                    //Modify the ModifiedDate
                    iCalEvent.ModifiedDate = DateTime.UtcNow;
                }
            }

            // The dialog is shown only after the shift is computed, so cancelling it discards the
            // shifted copy. importediCal stays loaded and can be saved again with another date or
            // delay.
            if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    // Saving works as in GenerateAndSaveToFile: the target file is overwritten,
                    // and a failure only changes the status text.
                    using(StreamWriter outputStreamWriter = new StreamWriter(saveFileDialog.FileName, false))
                    {
                        outputStreamWriter.Write(outputiCal.GenerateiCalContents());
                        outputStreamWriter.Close();
                        // The reported count is every event in the copy, shifted or not.
                        this.InfoTextBlock.Text = string.Format("Saved {0} events to new calendar", outputiCal.EventList.Count);
                    }
                }
                catch (Exception)
                {
                    this.InfoTextBlock.Text = "Save failed!";
                }                
            }

            saveFileDialog.Dispose();
            // The copy's event list is emptied and the reference dropped once the file is written
            // or the dialog cancelled; the next call clones importediCal afresh.
            outputiCal.EventList.Clear();
            outputiCal = null;
        }

        /// <summary>
        /// Lets the user pick an .ics file, parses it into importediCal and fills the second tab
        /// with the path, the earliest start date and a default insert date. The save controls are
        /// disabled at the start and re-enabled only at the end of a successful parse, so a
        /// cancelled or failed import leaves saving of modifications off.
        /// </summary>
        private void ImportCalendar()
        {
            
            //Reset iCalPathTextBox and start/end textblocks
            this.iCalPathTextBox.Text = "";
            // saveMenuItem is tied to SaveModifiedButton here, as in TabItem_GotFocus, so both
            // stay off for the whole import.
            this.SaveModifiedButton.IsEnabled = false;
            this.saveMenuItem.IsEnabled = this.SaveModifiedButton.IsEnabled;
            this.InfoTextBlock.Text = "Importing iCal...";

            //Clean out any existing imported iCal
            if (importediCal != null && importediCal.EventList != null)
            {
                // When the previous calendar has an event list, its events are cleared and the
                // reference dropped before the dialog opens, so cancelling the dialog also unloads
                // the previously imported file.
                importediCal.EventList.Clear();
                importediCal = null;
            }

            
            
            // openiCalFile writes the chosen path, or an empty string on cancel, into
            // openediCalFilePath, which is then shown in iCalPathTextBox.
            if (openiCalFile(out openediCalFilePath))
            {
                this.iCalPathTextBox.Text = openediCalFilePath;
                //Open the calendar file using the Calendar...

                try
                {
                    // The path is read back from the text box that was just set, so it is the same
                    // path the dialog returned.
                    importediCal = GenerateCalendar.ImportFromFile(this.iCalPathTextBox.Text);
                }
                catch (Exception ex)
                {
                    // A parse failure shows the exception message and returns early. importediCal
                    // is not assigned, the save controls stay disabled, and the status line keeps
                    // its importing text.
                    System.Windows.Forms.MessageBox.Show("Failed to parse all values from original file: " + ex.Message, "Save Cancelled", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                //Lets set the start/end date for display/selection
                DateTime newStart = DateTime.MaxValue;

                // A linear search for the earliest event start, beginning from DateTime.MaxValue.
                // For starts on days 10, 3 and 7 of one month, newStart becomes day 10, then day
                // 3, and day 7 leaves it unchanged.
                foreach (var iCalEvent in importediCal.EventList)
                {
                    if (newStart.CompareTo(iCalEvent.StartDate) > 0)
                    {
                        newStart = iCalEvent.StartDate;
                    }
                }

                // If the file had no events, newStart is still MaxValue: the text block shows
                // Error, the insert picker is set to MaxValue below, and saving is still enabled
                // afterwards.
                this.StartDateTextBlock.Text = newStart != DateTime.MaxValue ? newStart.ToShortDateString() : "Error";
                
                //Default to the earliest start date
                this.insertDatePicker.SelectedDate = newStart;

                this.InfoTextBlock.Text = string.Format("Imported {0} events", importediCal.EventList.Count);
                this.SaveModifiedButton.IsEnabled = true;
                this.saveMenuItem.IsEnabled = this.SaveModifiedButton.IsEnabled;

            }
            else
            {
                this.InfoTextBlock.Text = "Import cancelled";
            }
            

        }

        /// <summary>
        /// Returns the fixed list for combo index 0: 13 weeks of seven entries, 91 strings,
        /// returned in the order added, which is the order handed to CreateNew. Weeks 4, 8 and 13
        /// share one lighter pattern, weeks 1 to 3 repeat one block and weeks 5 to 7 another, and
        /// weeks 9 to 12 alternate the two blocks.
        /// </summary>
        private List<string> GetP90XClassicEventList()
        {
            List<string> eventList = new List<string>();
            eventList.Add("Chest & Back and Ab Ripper X"); //Week 1
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            
            eventList.Add("Chest & Back and Ab Ripper X"); //Week 2
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X"); //Week 3
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Yoga X"); //Week 4
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            // From here the first and third entries of the week switch to the second block, while
            // the other five entries keep their week 1 text.
            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 5
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 6
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 7
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Yoga X"); //Week 8
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X"); //Week 9
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 10
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X"); //Week 11
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 12
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Yoga X"); //Week 13
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            return eventList;
        }

        /// <summary>
        /// Returns the list for combo index 1, laid out week by week with 91 entries, where most
        /// strength entries also name a second session. Unlike index 0's list, week 5 uses the
        /// first block; the second block appears in weeks 6, 7, 10 and 12.
        /// </summary>
        private List<string> GetP90XDoublesEventList()
        {
            List<string> eventList = new List<string>();
            eventList.Add("Chest, Back, Ab Ripper X, Cardio X"); //Week 1
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders, Arms, Ab Ripper X, Cardio X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            
            eventList.Add("Chest, Back, Ab Ripper X, Cardio X"); //Week 2
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders, Arms, Ab Ripper X, Cardio X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Back, Ab Ripper X, Cardio X"); //Week 3
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders, Arms, Ab Ripper X, Cardio X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Yoga X"); //Week 4
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Back, Ab Ripper X, Cardio X"); //Week 5
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders, Arms, Ab Ripper X, Cardio X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            // Weeks 6 and 7 switch the first and third entries to the second block, and their
            // fourth, sixth and seventh entries use shorter text than in weeks 1 to 5.
            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X, Cardio X"); //Week 6
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps, Ab Ripper X, Cardio X");
            eventList.Add("Yoga");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo");
            eventList.Add("X-Stretch");

            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X, Cardio X"); //Week 7
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps, Ab Ripper X, Cardio X");
            eventList.Add("Yoga");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo");
            eventList.Add("X-Stretch");

            eventList.Add("Yoga X"); //Week 8
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Back, Ab Ripper X, Cardio X"); //Week 9
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders, Arms, Ab Ripper X, Cardio X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X, Cardio X"); //Week 10
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps, Ab Ripper X, Cardio X");
            eventList.Add("Yoga");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo");
            eventList.Add("X-Stretch");

            eventList.Add("Chest, Back, Ab Ripper X, Cardio X"); //Week 11
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders, Arms, Ab Ripper X, Cardio X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X, Cardio X"); //Week 12
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps, Ab Ripper X, Cardio X");
            eventList.Add("Yoga");
            eventList.Add("Legs, Back, Ab Ripper X, Cardio X");
            eventList.Add("Kenpo");
            eventList.Add("X-Stretch");

            eventList.Add("Yoga X"); //Week 13
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            return eventList;
        }

        /// <summary>
        /// Returns the list for combo index 2, again 13 weeks of seven entries, 91 in all. The
        /// seventh entry of each week is a rest option, and weeks 4, 8 and 13 repeat the same
        /// lighter pattern.
        /// </summary>
        private List<string> GetP90XLeanEventList()
        {
            List<string> eventList = new List<string>();

            eventList.Add("Core Synergistics"); //Week 1
            eventList.Add("Cardio X");
            eventList.Add("Shoulders, Arms, Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("Rest or X Stretch");

            eventList.Add("Core Synergistics"); //Week 2
            eventList.Add("Cardio X");
            eventList.Add("Shoulders, Arms, Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("Rest or X Stretch");

            eventList.Add("Core Synergistics"); //Week 3
            eventList.Add("Cardio X");
            eventList.Add("Shoulders, Arms, Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("Rest or X Stretch");

            eventList.Add("Yoga X"); //Week 4
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("Rest or X Stretch");

            eventList.Add("Core Synergistics"); //Week 5
            eventList.Add("Cardio X");
            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("Rest or X Stretch");

            eventList.Add("Core Synergistics"); //Week 6
            eventList.Add("Cardio X");
            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("Rest or X Stretch");

            eventList.Add("Core Synergistics"); //Week 7
            eventList.Add("Cardio X");
            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs, Back, Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("Rest or X Stretch");

            eventList.Add("Yoga X"); //Week 8
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("Rest or X Stretch");

            // Weeks 9 to 12 pair off, 9 with 11 and 10 with 12. In all four the fifth entry is the
            // workout that opens weeks 1 to 3 and 5 to 7.
            eventList.Add("Chest, Back, Ab Ripper X"); //Week 9
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders, Arms, Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("Rest or X Stretch");

            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X"); //Week 10
            eventList.Add("Cardio X");
            eventList.Add("Back & Biceps, Ab Ripper X");
            eventList.Add("Yoga");
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo");
            eventList.Add("Rest or X-Stretch");

            eventList.Add("Chest, Back, Ab Ripper X"); //Week 11
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders, Arms, Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("Rest X Stretch");

            eventList.Add("Chest, Shoulders & Triceps, Ab Ripper X"); //Week 12
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps, Ab Ripper X");
            eventList.Add("Yoga");
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo");
            eventList.Add("Rest or X-Stretch");

            eventList.Add("Yoga X"); //Week 13
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("Rest or X Stretch");

            return eventList;
        }

        /// <summary>
        /// Returns the list for combo index 4. Twelve commented weeks of seven entries are followed
        /// by a six-entry block and one closing entry, so the list holds 84 + 6 + 1 = 91 strings,
        /// the same length as the lists above.
        /// </summary>
        private List<string> GetP90X_3_ClassicEventList()
        {
            List<string> eventList = new List<string>();

            //Week 1
            eventList.Add("Total Synergistics");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge");
            eventList.Add("CVX");
            eventList.Add("The Warrior");
            eventList.Add("Rest or Dynamix");

            //Week 2
            eventList.Add("Total Synergistics");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge");
            eventList.Add("CVX");
            eventList.Add("The Warrior");
            eventList.Add("Rest or Dynamix");

            //Week 3
            eventList.Add("Total Synergistics");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge");
            eventList.Add("CVX");
            eventList.Add("The Warrior");
            eventList.Add("Rest or Dynamix");

            //Week 4
            eventList.Add("Isometrix");
            eventList.Add("Dynamix");
            eventList.Add("Accelerator");
            eventList.Add("Pilates X");
            eventList.Add("CVX");
            eventList.Add("X3 Yoga");
            eventList.Add("Rest or Dynamix");

            //Week 5
            eventList.Add("Eccentric Upper");
            eventList.Add("Triometrics");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Lower");
            eventList.Add("Incinerator");
            eventList.Add("MMX");
            eventList.Add("Rest or Dynamix");

            //Week 6
            eventList.Add("Eccentric Upper");
            eventList.Add("Triometrics");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Lower");
            eventList.Add("Incinerator");
            eventList.Add("MMX");
            eventList.Add("Rest or Dynamix");

            //Week 7
            eventList.Add("Eccentric Upper");
            eventList.Add("Triometrics");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Lower");
            eventList.Add("Incinerator");
            eventList.Add("MMX");
            eventList.Add("Rest or Dynamix");

            //Week 8
            eventList.Add("Isometrix");
            eventList.Add("Dynamix");
            eventList.Add("Accelerator");
            eventList.Add("Pilates");
            eventList.Add("CVX");
            eventList.Add("X3 Yoga");
            eventList.Add("Rest or Dynamix");

            //Week 9
            eventList.Add("Decelerator");
            eventList.Add("Agility X");
            // Some entries hold two choices in one string joined by or; each is still a single
            // list entry and takes one position in the order.
            eventList.Add("The Challenge or Complex Upper");
            eventList.Add("X3 Yoga");
            eventList.Add("Triometrix");
            eventList.Add("Total Synergistics or Complex Lower");
            eventList.Add("Rest or Dynamix");

            //Week 10
            eventList.Add("Decelerator");
            eventList.Add("MMX");
            eventList.Add("Eccentric Upper");
            eventList.Add("Triometrics");
            eventList.Add("Pilates X");
            eventList.Add("Eccentric Lower");
            eventList.Add("Rest or Dynamix");

            //Week 11
            eventList.Add("Decelerator");
            eventList.Add("Agility X");
            eventList.Add("The Challenge or Complex Upper");
            eventList.Add("X3 Yoga");
            eventList.Add("Triometrix");
            eventList.Add("Total Synergistics or Complex Lower");
            eventList.Add("Rest or Dynamix");

            //Week 12
            eventList.Add("Decelerator");
            eventList.Add("MMX");
            eventList.Add("Eccentric Upper");
            eventList.Add("Triometrics");
            eventList.Add("Pilates X");
            eventList.Add("Eccentric Lower");
            eventList.Add("Rest or Dynamix");

            // This block has six entries rather than seven, so the closing entry that follows
            // lands at position 91, the seventh slot of a thirteenth week.
            eventList.Add("Issometrix");
            eventList.Add("Accelerator");
            eventList.Add("Pilates X");
            eventList.Add("X3 Yoga");
            eventList.Add("Dynamix");
            eventList.Add("Rest or Dynamix");

            // Added last so it closes the schedule; nothing in the list follows it.
            eventList.Add("Final Fit Test & Photo Shoot");

            return eventList;
        }

        /// <summary>
        /// Returns the list for combo index 5, built like index 4's list: 12 weeks of seven
        /// entries, then six entries and one closing entry, 91 in all. Weeks 1 to 3 and 5 to 7 each
        /// repeat one block, weeks 4 and 8 match, weeks 9 and 11 follow one pattern and weeks 10
        /// and 12 another.
        /// </summary>
        private List<string> GetP90X_3_LeanEventList()
        {
            List<string> eventList = new List<string>();

            //Week 1
            eventList.Add("Accelerator");
            eventList.Add("The Warrior");
            eventList.Add("X3 Yoga");
            eventList.Add("CVX");
            eventList.Add("Isometrix");
            eventList.Add("Agility X");
            eventList.Add("Rest or Dynamix");

            //Week 2
            eventList.Add("Accelerator");
            eventList.Add("The Warrior");
            eventList.Add("X3 Yoga");
            eventList.Add("CVX");
            eventList.Add("Isometrix");
            eventList.Add("Agility X");
            eventList.Add("Rest or Dynamix");

            //Week 3
            eventList.Add("Accelerator");
            eventList.Add("The Warrior");
            eventList.Add("X3 Yoga");
            eventList.Add("CVX");
            eventList.Add("Isometrix");
            eventList.Add("Agility X");
            eventList.Add("Rest or Dynamix");

            //Week 4
            eventList.Add("Isometrix");
            eventList.Add("Dynamix");
            eventList.Add("Accelerator");
            eventList.Add("Pilates X");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("Rest or Dynamix");

            //Week 5
            eventList.Add("Isometrix");
            eventList.Add("The Warrior");
            eventList.Add("X3 Yoga");
            eventList.Add("MMX");
            eventList.Add("Incinerator");
            eventList.Add("CVX");
            eventList.Add("Rest or Dynamix");

            //Week 6
            eventList.Add("Isometrix");
            eventList.Add("The Warrior");
            eventList.Add("X3 Yoga");
            eventList.Add("MMX");
            eventList.Add("Incinerator");
            eventList.Add("CVX");
            eventList.Add("Rest or Dynamix");

            //Week 7
            eventList.Add("Isometrix");
            eventList.Add("The Warrior");
            eventList.Add("X3 Yoga");
            eventList.Add("MMX");
            eventList.Add("Incinerator");
            eventList.Add("CVX");
            eventList.Add("Rest or Dynamix");

            //Week 8
            eventList.Add("Isometrix");
            eventList.Add("Dynamix");
            eventList.Add("Accelerator");
            eventList.Add("Pilates X");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("Rest or Dynamix");

            //Week 9
            eventList.Add("Decelerator");
            eventList.Add("MMX");
            eventList.Add("Eccentric Lower or Complex Lower");
            eventList.Add("X3 Yoga");
            eventList.Add("Triometrics");
            eventList.Add("Eccentric Upper or Complex Upper");
            eventList.Add("Rest or Dynamix");

            //Week 10
            eventList.Add("MMX");
            // This week's block lists the same workout at its second and fifth entries.
            eventList.Add("Decelerator");
            eventList.Add("Triometrics");
            eventList.Add("Pilates X");
            eventList.Add("Decelerator");
            eventList.Add("CVX");
            eventList.Add("Rest or Dynamix");

            //Week 11
            eventList.Add("Decelerator");
            eventList.Add("MMX");
            eventList.Add("Eccentric Lower or Complex Lower");
            eventList.Add("X3 Yoga");
            eventList.Add("Triometrics");
            eventList.Add("Eccentric Upper or Complex Upper");
            eventList.Add("\u00A0Rest or Dynamix");

            //Week 12
            eventList.Add("MMX");
            eventList.Add("Decelerator");
            eventList.Add("\u00A0Triometrics");
            eventList.Add("Plates X");
            eventList.Add("Decelerator");
            eventList.Add("CVX");
            eventList.Add("Rest or Dynamix");

            eventList.Add("Isometrix");
            eventList.Add("Accelerator");
            eventList.Add("Pilates X");
            eventList.Add("X3 Yoga");
            eventList.Add("Dynamix");
            eventList.Add("Rest or Dynamix");

            eventList.Add("Final Fit Test & Photo Shoot");

            return eventList;
        }

        /// <summary>
        /// Returns the list for combo index 7. Weeks 1 to 3 repeat one block, weeks 5 to 7, 9 and
        /// 11 repeat another, and weeks 10 and 12 bring back the week 1 block. Like the lists for
        /// indices 4, 5 and 8, it ends with a six-entry block and one closing entry, 91 strings in
        /// total.
        /// </summary>
        private List<string> GetP90X_3_MassEventList()
        {
            List<string> eventList = new List<string>();

            //Week 1
            eventList.Add("Total Synergistics");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge");
            eventList.Add("Pilates X");
            eventList.Add("Incinerator");
            eventList.Add("Rest or Dynamix");

            //Week 2
            eventList.Add("Total Synergistics");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge");
            eventList.Add("Pilates X");
            eventList.Add("Incinerator");
            eventList.Add("Rest or Dynamix");

            //Week 3
            eventList.Add("Total Synergistics");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge");
            eventList.Add("Pilates X");
            eventList.Add("Incinerator");
            eventList.Add("Rest or Dynamix");            

            //Week 4
            eventList.Add("Isometrix");
            eventList.Add("Dynamix");
            eventList.Add("The Warrior");
            eventList.Add("Pilates X");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("Rest or Dynamix");

            //Week 5
            eventList.Add("Eccentric Upper");
            // In weeks 5 to 7 the upper and lower entries each appear twice in the week, at the
            // first, second, fourth and fifth positions.
            eventList.Add("Eccentric Lower");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("MMX");
            eventList.Add("Rest or Dynamix");

            //Week 6
            eventList.Add("Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("MMX");
            eventList.Add("Rest or Dynamix");

            //Week 7
            eventList.Add("Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("MMX");
            eventList.Add("Rest or Dynamix");

            //Week 8
            eventList.Add("Isometrix");
            eventList.Add("Dynamix");
            eventList.Add("The Warrior");
            eventList.Add("Pilates X");
            eventList.Add("Decelerator");
            eventList.Add("X3 Yoga");
            eventList.Add("Rest or Dynamix");

            //Week 9
            eventList.Add("\u00A0Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("\u00A0MMX");
            eventList.Add("Rest or Dynamix");

            //Week 10
            eventList.Add("\u00A0Total Synergistics");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge");
            eventList.Add("Pilates X");
            eventList.Add("Incinerator");
            eventList.Add("Rest or Dynamix");

            //Week 11
            eventList.Add("\u00A0Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Upper");
            eventList.Add("Eccentric Lower");
            eventList.Add("\u00A0MMX");
            eventList.Add("Rest or Dynamix");

            //Week 12
            eventList.Add("\u00A0Total Synergistics");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge");
            eventList.Add("Pilates X");
            eventList.Add("Incinerator");
            eventList.Add("Rest or Dynamix");

            // Unlike the matching block in the other lists built this way, this one has no rest
            // entry, but it still has six entries, so the total stays at 91.
            eventList.Add("Isometrix");
            eventList.Add("X3 Yoga");
            eventList.Add("Decelerator");
            eventList.Add("Eccentric Lower");
            eventList.Add("Eccentric Upper");
            eventList.Add("Dynamix");

            eventList.Add("Final Fit Test & Photo Shoot");

            return eventList;
        }

        /// <summary>
        /// Returns the list for combo index 8. Most entries join two sessions in one string with an
        /// ampersand, and some in weeks 9 and 11 also carry an or choice; each string is still a
        /// single entry. The 12 weekly blocks are followed by one entry, a five-entry block and a
        /// closing entry, giving 84 + 1 + 5 + 1 = 91.
        /// </summary>
        private List<string> GetP90X_3_DoublesEventList()
        {
            List<string> eventList = new List<string>();

            //Week 1
            eventList.Add("Total Synergistics & Cold Start");
            eventList.Add("Agility X & Dynamix");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge & Cold Start");
            eventList.Add("CVX & Dynamix");
            eventList.Add("The Warrior");
            eventList.Add("Rest or Dynamix");

            //Week 2
            eventList.Add("Total Synergistics & Cold Start");
            eventList.Add("Agility X & Dynamix");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge & Cold Start");
            eventList.Add("CVX & Dynamix");
            eventList.Add("The Warrior");
            eventList.Add("Rest or Dynamix");

            //Week 3
            eventList.Add("Total Synergistics & Cold Start");
            eventList.Add("Agility X & Dynamix");
            eventList.Add("X3 Yoga");
            eventList.Add("The Challenge & Cold Start");
            eventList.Add("CVX & Dynamix");
            eventList.Add("The Warrior");
            eventList.Add("Rest or Dynamix");

            //Week 4
            eventList.Add("Isometrix");
            eventList.Add("Dynamix");
            eventList.Add("Accelerator");
            eventList.Add("Pilates X");
            eventList.Add("Agility X");
            eventList.Add("X3 Yoga");
            eventList.Add("Rest or Dynamix");

            //Week 5
            eventList.Add("Eccentric Upper & Accelerator");
            eventList.Add("Triometrics & Dynamix");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Lower & CVX");
            eventList.Add("Incinerator & Isometrix");
            eventList.Add("MMX & Dynamix");
            eventList.Add("Rest or Dynamix");

            //Week 6
            eventList.Add("Eccentric Upper & Accelerator");
            eventList.Add("Triometrics & Dynamix");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Lower & CVX");
            eventList.Add("Incinerator & Isometrix");
            eventList.Add("MMX & Dynamix");
            eventList.Add("Rest or Dynamix");

            //Week 7
            eventList.Add("Eccentric Upper & Accelerator");
            eventList.Add("Triometrics & Dynamix");
            eventList.Add("X3 Yoga");
            eventList.Add("Eccentric Lower & CVX");
            eventList.Add("Incinerator & Isometrix");
            eventList.Add("MMX & Dynamix");
            eventList.Add("Rest or Dynamix");

            //Week 8
            eventList.Add("Isometrix");
            eventList.Add("Dynamix");
            eventList.Add("Accelerator");
            eventList.Add("Pilates X");
            eventList.Add("Agility X & Dynamix");
            eventList.Add("X3 Yoga");
            eventList.Add("Rest or Dynamix");

            //Week 9
            eventList.Add("Decelerator & Accelerator");
            eventList.Add("MMX & Pilates X");
            eventList.Add("The Challenge or Complex Upper & X3 Ab Ripper or Dynamix");
            eventList.Add("X3 Yoga & Agility X");
            // Weeks 9 and 11 carry the same seven strings, as do weeks 10 and 12.
            eventList.Add("Triometrics & Isometrics");
            eventList.Add("Total Synergistics or Complex Lower & X3 Ab ripper or Dynamix");
            eventList.Add("Rest or Dynamix");

            //Week 10
            eventList.Add("Decelerator & Accelerator");
            eventList.Add("CVX and Pilates X");
            eventList.Add("Eccentric Upper & MMX");
            eventList.Add("Triometrics & Isometrix");
            eventList.Add("X3 Yoga & CVX");
            eventList.Add("Eccentric Lower & Dynamix");
            eventList.Add("Rest or Dynamix");

            //Week 11
            eventList.Add("Decelerator & Accelerator");
            eventList.Add("MMX & Pilates X");
            eventList.Add("The Challenge or Complex Upper & X3 Ab Ripper or Dynamix");
            eventList.Add("X3 Yoga & Agility X");
            eventList.Add("Triometrics & Isometrics");
            eventList.Add("Total Synergistics or Complex Lower & X3 Ab ripper or Dynamix");
            eventList.Add("Rest or Dynamix");

            //Week 12
            eventList.Add("Decelerator & Accelerator");
            eventList.Add("CVX and Pilates X");
            eventList.Add("Eccentric Upper & MMX");
            eventList.Add("Triometrics & Isometrix");
            eventList.Add("X3 Yoga & CVX");
            eventList.Add("Eccentric Lower & Dynamix");
            eventList.Add("Rest or Dynamix");

            eventList.Add("Isometrix");

            // The blank line above does not split the list: the entry before it and these five
            // entries form the same six-entry block that the other lists place before their
            // closing entry.
            eventList.Add("Accelerator");
            eventList.Add("Pilates X");
            eventList.Add("X3 Yoga");
            eventList.Add("Dynamix");
            eventList.Add("Rest or Dynamix");

            eventList.Add("Final Fit Test & Photo Shoot!");

            return eventList;
        }

        /// <summary>
        /// Reads a custom schedule from a text file, one entry per line, through its own open
        /// dialog. It returns null only when the dialog is cancelled; otherwise it returns a list,
        /// which may be empty. Each line is trimmed and empty results are skipped, so a file with
        /// the lines '  Yoga  ', a blank line and 'Rest' yields two entries, 'Yoga' and 'Rest', in
        /// file order.
        /// </summary>
        private List<string> GetFromFileEventList()
        {
            List<string> eventList = null;
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Title = "Open Text File List";
            openFileDialog.Filter = "Text File [Line Separated] (*.txt)|*.txt|All Files (*.*)|*.*";

            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                // The list is created before reading, so a failure partway through still returns
                // the lines read so far, after the error message.
                eventList = new List<string>();
                try
                {
                    using (StreamReader fileReader = new StreamReader(openFileDialog.FileName))
                    {
                        string text;
                        // EndOfStream is checked before each ReadLine, so ReadLine is only called
                        // while data remains; a final line with no trailing line break is still
                        // read.
                        while (!fileReader.EndOfStream)
                        {
                            text = fileReader.ReadLine().Trim();
                            if (text.Length > 0)
                            {
                                eventList.Add(text);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reading errors are shown here but not rethrown. The caller then gets a list,
                    // possibly empty, and decides for itself whether to build a calendar.
                    MessageBox.Show("Failed while reading from text file: " + ex.Message, "Fail.", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            return eventList;
        }

        /// <summary>
        /// Returns the list for combo index 3: three six-week phases, each followed by a recovery
        /// week, 21 weeks of seven entries for 147 strings. Phase 1 repeats one block six times,
        /// phase 2 repeats the other block six times, and phase 3 alternates them, starting with
        /// the phase 1 block.
        /// </summary>
        private List<string> GetP90XClassicExtendedEventList()
        {
            List<string> eventList = new List<string>();
            
            //Phase 1 (weeks 1 - 6)
            eventList.Add("Chest & Back and Ab Ripper X");
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X");
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X");
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X");
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X");
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X");
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Yoga X"); //Week 7 Recovery
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            //Phase 2 (weeks 8 - 13)
            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 1
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 2
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 3
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 4
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 5
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 6
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            // This recovery week is week 14 of the whole list, covering positions 92 to 98; the
            // week numbers in the comments of this method count within each phase.
            eventList.Add("Yoga X"); //Week 7
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            //Phase 3 (weeks 15 - 20)
            eventList.Add("Chest & Back and Ab Ripper X"); //Week 1
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            
            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 2
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X"); //Week 3
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 4
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest & Back and Ab Ripper X"); //Week 5
            eventList.Add("Plyometrics");
            eventList.Add("Shoulders & Arms and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            eventList.Add("Chest, Shoulders & Triceps and Ab Ripper X"); //Week 6
            eventList.Add("Plyometrics");
            eventList.Add("Back & Biceps and Ab Ripper X");
            eventList.Add("Yoga X");
            eventList.Add("Legs & Back and Ab Ripper X");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");

            //Last week is rest
            eventList.Add("Yoga X");
            // These seven entries fill positions 141 to 147, week 21 of the list, matching the
            // recovery weeks after phases 1 and 2.
            eventList.Add("Core Synergistics");
            eventList.Add("Kenpo X");
            eventList.Add("X Stretch");
            eventList.Add("Core Synergistics");
            eventList.Add("Yoga X");
            eventList.Add("X Stretch");

            return eventList;
        }

    }
}
