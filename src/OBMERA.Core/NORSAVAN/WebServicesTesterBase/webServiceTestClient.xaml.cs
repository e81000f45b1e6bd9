/*
 * Runs the load test and shows its results. setupNewTest reads the form, builds the interval and
 * length timers, and resets the shared Results list. Each interval tick starts _NumThreads request
 * threads, either on the selected tester or on testers picked at random, and stamps them with the
 * current round number. When the length timer fires, _LengthOfTest_Elapsed stops both timers and
 * moves itself onto the UI thread. There it waits for the last round's threads, works out the
 * count and average time, and binds a copy of Results to the grid. A length of zero or less runs a single
 * round and finishes at once.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Text;

namespace OBMERA.Core.NORSAVAN.WebServicesTesterBase
{
    /// <summary>
    /// Interaction logic for webServiceTestClient.xaml
    /// </summary>
    public partial class WebServiceTestClient : Window
    {
        #region Properties

        /// <summary>
        /// Hides Window.Title. The getter reads the heading TextBlock, and the setter writes both
        /// the window caption and that heading.
        /// </summary>
        public string Title
        {
            get { return TextBlock_Title.Text; }
            set{ base.Title = value; TextBlock_Title.Text = value;}
        }
        
        int _NumThreads { get; set;}
        
        private System.Windows.Media.Animation.Storyboard _LoadingAnimation { get; set; }
        #endregion
        #region Private Data Members

        private List<AB_WebServiceTesterBase> _Testers = new List<AB_WebServiceTesterBase>();
        /// <summary>
        /// Each round replaces this list, so it only ever holds the threads of the most recent
        /// round.
        /// </summary>
        private List<Thread> _CurrentThreads;
        
        /// <summary>
        /// Reset to 1 for each test and incremented after every interval tick. Each request thread
        /// records it in its ResultInfo.
        /// </summary>
        private int _RoundNumber;

        #endregion
        #region ctor
        public WebServiceTestClient()
        {
            // Runs before InitializeComponent so the styles the field controls look up through
            // DynamicResource are already in the application resources when the controls load.
            MergeAdditionalResources(OBMERA.Core.NORSAVAN.WebServicesTesterBase.Properties.Resources.BaseResources);
            InitializeComponent();
            _LoadingAnimation = this.Resources["LoadingAnimation"] as System.Windows.Media.Animation.Storyboard;

            this.Closing += new System.ComponentModel.CancelEventHandler(WebServiceTestClient_Closing);
            // Editing Max Count pushes the new value to every enrolled tester through the handler
            // below.
            ap_Field_MaxCount.ap_Field.SelectionChanged += new System.Windows.RoutedEventHandler(ap_Field_SelectionChanged);

            ListBox_EnrolledWebServices.DisplayMemberPath = "SvcName";

            ap_Field_BaseAddress.ap_Field.IsReadOnly = true;
            ap_Field_BaseAddress.ap_Field.Text = AB_WebServiceTesterBase.WebServiceBaseAddress;

			ListView_Resutls.GridLinesVisibility = DataGridGridLinesVisibility.None;

            // Each field takes its value from app settings and falls back to a built-in default
            // when the key is missing or empty.
            if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["DefaultLengthOfTest"]))
                ap_Field_LengthOfTest.ap_Field.Text = "30";
            else
                ap_Field_LengthOfTest.ap_Field.Text = ConfigurationManager.AppSettings["DefaultLengthOfTest"];

            if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["DefaultTimeBetweenRequests"]))
                ap_Field_TimeBetweenReqs.ap_Field.Text = "1000";
            else
                ap_Field_TimeBetweenReqs.ap_Field.Text = ConfigurationManager.AppSettings["DefaultTimeBetweenRequests"];

            if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["DefaultThreadsToStart"]))
                ap_Field_ThreadToStart.ap_Field.Text = "1";
            else
                ap_Field_ThreadToStart.ap_Field.Text = ConfigurationManager.AppSettings["DefaultThreadsToStart"];

            if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["DefaultMaxCount"]))
                ap_Field_MaxCount.ap_Field.Text = "25";
            else
                ap_Field_MaxCount.ap_Field.Text = ConfigurationManager.AppSettings["DefaultMaxCount"];

        }
        #endregion 

        #region Event Handlers
        /// <summary>
        /// Request threads are foreground threads, so live ones named "RequestThread" are aborted
        /// to let the window close. Only threads in the latest round's list are reached.
        /// </summary>
        void WebServiceTestClient_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_CurrentThreads != null)
            {
                foreach (Thread t in _CurrentThreads)
                    if (t.IsAlive == true && t.Name == "RequestThread")
                        t.Abort();
            }
        }
        void ap_Field_SelectionChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            int newMax = 0;

            // Text that does not parse as an int is ignored, and every tester keeps its current
            // MaxCount.
            try { newMax = int.Parse(ap_Field_MaxCount.ap_Field.Text); }
            catch { return; }

            foreach (AB_WebServiceTesterBase atester in _Testers)
            {
                atester.MaxCount = newMax;
            }

        }
        #endregion
        #region Events

        /// <summary>
        /// Every request thread adds to this list under the testers' lock. The UI reads it only
        /// after the wait in _LengthOfTest_Elapsed.
        /// </summary>
        public static List<ResultInfo> Results;

        #endregion

        public void EnrollTester(AB_WebServiceTesterBase Tester)
        {
            // A newly enrolled tester starts at 25 whatever the Max Count field shows, until the
            // field's selection next changes.
            Tester.MaxCount = 25;
            _Testers.Add(Tester);
            ListBox_EnrolledWebServices.Items.Add(Tester);
        }

        #region Setup Required For Test
        /// <summary>
        /// Returns false and shows a message on the first field that is not a valid int, and the
        /// test does not start. On success it disables both buttons and starts the loading
        /// animation.
        /// </summary>
        private bool setupNewTest()
        {

            #region Get Input Values And Verify They Are Valid Num
            try
            {
                _NumThreads = int.Parse(ap_Field_ThreadToStart.ap_Field.Text);
            }
            catch
            {
                MessageBox.Show("Users to Simulate must be a valid int");
                return false;
            }

            try
            {
                _TimeBetweenReqsInterval = int.Parse(ap_Field_TimeBetweenReqs.ap_Field.Text);
            }
            catch
            {
                MessageBox.Show("Time Betweeb request must be a valid int");
                return false;
            }
            // System.Timers.Timer rejects an interval of zero or less, so Time Between Requests
            // must be positive.
            if (_TimeBetweenReqsInterval <= 0)
            {
                MessageBox.Show("Time Betweeb request must be a positive int");
                return false;
            }
            _TimeBetweenRequests = new System.Timers.Timer(_TimeBetweenReqsInterval);

            try
            {
                _TestLengthInterval = int.Parse(ap_Field_LengthOfTest.ap_Field.Text);
            }
            catch
            {
                MessageBox.Show("Length of test must be a valid int");
                return false;
            }

            // The length is in seconds, so 30 gives a 30000 ms timer. At zero or less no new
            // length timer is built, and the caller runs one round instead.
            if(_TestLengthInterval > 0)
               _LengthOfTest = new System.Timers.Timer(_TestLengthInterval * 1000);
        #endregion
            
            // Lets _LengthOfTest_Elapsed set the "waiting" status only once, before it re-enters
            // itself on the UI thread.
            firstIn = true;
            Button_TestAllServices.IsEnabled = false;
            Button_TestSingleWebService.IsEnabled = false;

            Results = new List<ResultInfo>();
            ListView_Resutls.ItemsSource = null;
            _RoundNumber = 1;

            PART_Loading.Visibility = Visibility.Visible;
            _LoadingAnimation.Begin();

            return true;
        }
        #endregion
        private int _MaxRandomNum;
        private Random _RandomNumGenerator;
        private double _TimeBetweenReqsInterval;
        private double _TestLengthInterval;
        private System.Timers.Timer _TimeBetweenRequests;
        private System.Timers.Timer _LengthOfTest;
        private readonly object _TimerLock = new object();
        #region Single Service Tests
        private AB_WebServiceTesterBase _CurrentTester;

        private void Button_TestSingleWebService_Click(object sender, RoutedEventArgs e)
        {
            //verify a service is selected to test
            if (ListBox_EnrolledWebServices.SelectedItem == null)
            {
                MessageBox.Show("Must Select Web Service To Test");
                return;
            }

            _CurrentTester = ListBox_EnrolledWebServices.SelectedItem as AB_WebServiceTesterBase;
            if (!setupNewTest())
                return;
            
            TextBlock_TestInProgress.Visibility = Visibility.Visible;
            
            // Example: with 30 s, 1000 ms and 2 users, roughly 30 ticks fire, each starting 2
            // threads on the same tester, which gives about 60 results.
            if (_TestLengthInterval > 0)
            {
                _LengthOfTest.Elapsed += new System.Timers.ElapsedEventHandler(_LengthOfTest_Elapsed);
                _TimeBetweenRequests.Elapsed += new System.Timers.ElapsedEventHandler(_TimeBetweenRequests_Elapsed);

                _LengthOfTest.Start();
                _TimeBetweenRequests.Start(); 
            }
            else
            {
                StartThreads_Single();
                // Called directly on the UI thread with null arguments, so the finish steps run
                // right away and then wait for this one round.
                _LengthOfTest_Elapsed(this, null);
            }

        }
        #endregion
        #region All Service Test
        private void Button_TestAllServices_Click(object sender, RoutedEventArgs e)
        {

            if (!setupNewTest())
                return;

            Random MainRandom = new Random();
            // The generator is seeded from a second Random and is kept in a field for every tick
            // of this test.
            _RandomNumGenerator = new Random(MainRandom.Next());
            _MaxRandomNum = ListBox_EnrolledWebServices.Items.Count;

            TextBlock_TestInProgress.Visibility = Visibility.Visible;
            
            if (_TestLengthInterval > 0)
            {
                _LengthOfTest.Elapsed += new System.Timers.ElapsedEventHandler(_LengthOfTest_Elapsed);
                _TimeBetweenRequests.Elapsed += new System.Timers.ElapsedEventHandler(_TimeBetweenRequests_Elapsed_AllServices);

                _LengthOfTest.Start();
                _TimeBetweenRequests.Start();
            }
            else
            {
                TestAll();
                _LengthOfTest_Elapsed(this, null);
            }

        }
        void _TimeBetweenRequests_Elapsed_AllServices(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The tick stops its own timer and restarts it only after the threads have started, so
            // ticks never overlap on the thread pool.
            _TimeBetweenRequests.Stop();
            StartThreads_Random();

            //increment round number
            _RoundNumber++;
            lock (_TimerLock)
            {
                if (_LengthOfTest.Enabled)
                    _TimeBetweenRequests.Start();
            }
        }

        private void TestAll()
        {
            _CurrentThreads = new List<Thread>();
            foreach (AB_WebServiceTesterBase wt in _Testers)
            {
                // These threads all start as round 1 and are named so the join and abort loops
                // match them on "RequestThread".
                Thread t = new Thread(new ParameterizedThreadStart(wt.PerformSelectRequest));
                t.Name = "RequestThread";
                _CurrentThreads.Add(t);
            }

            foreach (Thread t in _CurrentThreads)
            {
                t.Start(1);
            }
        }
        #endregion

        #region Thread Start Routines
        private void StartThreads_Random()
        {
            _CurrentThreads = new List<Thread>();
            for (int i = 0; i < _NumThreads; i++)
            {
                // Next's upper bound is exclusive. With 3 enrolled services each thread picks
                // index 0, 1 or 2 on its own, so one service can be picked several times in a
                // round.
                Thread t = new Thread(new ParameterizedThreadStart(((AB_WebServiceTesterBase)ListBox_EnrolledWebServices.Items[_RandomNumGenerator.Next(0, _MaxRandomNum)]).PerformSelectRequest));
                t.Name = "RequestThread";
                _CurrentThreads.Add(t);
            }

            foreach (Thread t in _CurrentThreads)
            {
                t.Start(_RoundNumber);
            }

        }

        #endregion

        /// <summary>
        /// Runs first on a timer thread and then again on the UI thread. The first pass stops both
        /// timers and sets the status. The second pass waits for the requests and shows the
        /// analysis.
        /// </summary>
        void _LengthOfTest_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Null when the test length was zero or less and no earlier test built this timer.
            if (_LengthOfTest != null)
            {
                lock (_TimerLock)
                {
                    _LengthOfTest.Stop();
                    _TimeBetweenRequests.Stop();
                }
            }

            if (firstIn)
            {
                Dispatcher.Invoke(new SimpleDelegate(SetStatusLabel),System.Windows.Threading.DispatcherPriority.Normal, null);
            }
            // The timer raises Elapsed on a pool thread, so the method re-invokes itself on the UI
            // thread before touching any controls.
            if (Dispatcher.CheckAccess() == false)
                Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new System.Timers.ElapsedEventHandler(_LengthOfTest_Elapsed), sender, e);
            else
            {
                
            
                // Only the last round's threads are joined. Threads from earlier rounds are no
                // longer in the list and may still add results, so the analysis reads a copy
                // taken under the lock that they add under.
                foreach (Thread t in _CurrentThreads)
                    if (t.IsAlive == true && t.Name == "RequestThread")
                        t.Join();


                TextBlock_TestInProgress.Text = "Analyzing...";

                List<ResultInfo> finishedResults;
                lock (AB_WebServiceTesterBase.LockObj)
                    finishedResults = new List<ResultInfo>(Results);
                int NumRequests = finishedResults.Count;
                double SumTime = 0;
                foreach (ResultInfo r in finishedResults)
                {
                    SumTime += r.TimeElapsed;
                }

                // The average is in seconds. Results of 0.2, 0.4 and 0.6 give 1.2 / 3 = 0.4. With
                // no results, 0 / 0 gives NaN.
                double AverageTIme = SumTime / NumRequests;

               MessageBox.Show("Test Complete. " + "\n" + "Analysis: " + "\n" + "Number of Requests Completed: " + NumRequests.ToString() + "\nAverage Time to Perform Each Request: " + AverageTIme);

               PART_Loading.Visibility = Visibility.Collapsed;

               _LoadingAnimation.Stop();

               ListView_Resutls.ItemsSource = finishedResults;
               TextBlock_TestInProgress.Visibility = Visibility.Collapsed;
               // Puts back the text that SetStatusLabel saved, so the next test shows "Test In
               // Progress..." again.
               TextBlock_TestInProgress.Text = tempVal;

               Button_TestSingleWebService.IsEnabled = true;
               Button_TestAllServices.IsEnabled = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread through Dispatcher.Invoke. It saves the current status text, shows
        /// the waiting message, forces a layout pass, and clears firstIn.
        /// </summary>
        private void SetStatusLabel()  // Method called by delegate
        {
            tempVal = TextBlock_TestInProgress.Text;
            TextBlock_TestInProgress.Text = "Test Complete.  Waiting for any pending requests to complete...";
            this.InvalidateVisual();
            this.InvalidateArrange();
            this.UpdateLayout();
            firstIn = false; 
        }
        string tempVal;
        bool firstIn;
        void _TimeBetweenRequests_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _TimeBetweenRequests.Stop();
            StartThreads_Single();

            //increment round number
            _RoundNumber++;
            lock (_TimerLock)
            {
                if (_LengthOfTest.Enabled)
                    _TimeBetweenRequests.Start();
            }
        }

        private void StartThreads_Single()
        {
            _CurrentThreads = new List<Thread>();
            for (int i = 0; i < _NumThreads; i++)
            {
                Thread t = new Thread(new ParameterizedThreadStart(_CurrentTester.PerformSelectRequest));
                t.Name = "RequestThread";
                _CurrentThreads.Add(t);
            }

            foreach (Thread t in _CurrentThreads)
            {
                t.Start(_RoundNumber);
            }

        }
    
        /// <summary>
        /// Parses the XAML string as a ResourceDictionary, reading it as bytes in the system
        /// default encoding. It then adds it to the application's merged dictionaries, so
        /// Application.Current must already exist.
        /// </summary>
        public void MergeAdditionalResources(string RecourceDictionaryToMerge)
        {
            ResourceDictionary rd = null;

            rd = (System.Windows.ResourceDictionary)System.Windows.Markup.XamlReader.Load(new MemoryStream(Encoding.UTF8.GetBytes(RecourceDictionaryToMerge)));

            System.Windows.Application.Current.Resources.MergedDictionaries.Add(rd);
        }

        private delegate void SimpleDelegate();  // Defines SimpleDelegate 
    }
}
