/*
 * Exercises a general utility library through xUnit facts, each built around worked inputs and the
 * exact results or exceptions they produce. The threading and web facts run work on pool threads
 * and wait on ManualResetEvent signals with timeouts, so a hang fails the test instead of blocking
 * it. The web facts stand up a local HttpListener or raw TcpListener that serves a fixed number of
 * requests before the shared Fetch helper calls it. The remaining facts cover XML settings,
 * message grouping, XML class restoring, parsing and conversion extensions, pair equality and
 * exception messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using dradario;
using dradario.Messages;
using Xunit;

namespace Security.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void DesRoundTripsAndReportsBadInput()
        {
            var secret = Encryption.DES_Encrypt("account 42: Ada");
            Assert.NotEqual("account 42: Ada", secret);
            Assert.Equal("account 42: Ada", Encryption.DES_Decrypt(secret));
            // Bad ciphertext does not throw; DES_Decrypt returns an error string that starts with
            // this prefix.
            Assert.StartsWith("Decryption failed:", Encryption.DES_Decrypt("not base 64!"));
            // Empty input comes back as an empty string, not as ciphertext.
            Assert.Equal("", Encryption.DES_Encrypt(""));
        }

        /// <summary>An action handed in by the caller, as IRunThreaded's users do.</summary>
        class ReportingAction : Executable, IRunThreaded
        {
            public DateTime Completed { get; set; }
            public void init(IRunThreaded act) { }
            /// <summary>
            /// The object-taking overload only forwards to the parameterless Run, so both entry
            /// points do the same work.
            /// </summary>
            public void Run(object state) { Run(); }
            /// <summary>
            /// Returns a fresh instance, so Completed is not carried into the copy.
            /// </summary>
            public override object DeepCopy() { return new ReportingAction(); }

            /// <summary>
            /// Raises a debug event and a reported exception before finishing, so one run yields
            /// both kinds of event and then the finished signal, with Completed set before
            /// OnFinished.
            /// </summary>
            public override void Run()
            {
                OnDebugEvent(this, new stringEventArgs("working"));
                OnExceptionEvent(this, new InvalidOperationException("reported"));
                Completed = DateTime.Now;
                OnFinished();
            }
        }

        class FailingAction : ReportingAction
        {
            /// <summary>
            /// Throws instead of finishing, to show that runThreaded turns an escaped exception
            /// into an ExceptionEvent.
            /// </summary>
            public override void Run() { throw new InvalidOperationException("failed"); }
        }

        [Fact]
        public void RunThreadedSignalsWhenTheActionIsDone()
        {
            var done = new ManualResetEvent(false);
            var finished = new ManualResetEvent(false);
            var messages = new List<string>();
            Exception reported = null;
            var run = new runThreaded(new ReportingAction(), "working on it");
            run.Finished += (s, e) => finished.Set();
            // Handlers may fire on a worker thread, so the list is locked both here and where it
            // is read.
            run.DebugEvent += (s, e) => { lock (messages) messages.Add(e.eventDetails); };
            run.ExceptionEvent += (s, e) => reported = e.eventDetails;

            // The wait handle passed in is expected to be set once the action completes.
            run.Run(done);

            Assert.True(done.WaitOne(TimeSpan.FromSeconds(10)));
            Assert.True(finished.WaitOne(TimeSpan.FromSeconds(10)));
            Assert.Equal("working on it", run.Message);
            // Completed is read through the runner, not the action, and must hold a real time
            // after the run.
            Assert.NotEqual(default(DateTime), run.Completed);
            // Events can still be arriving after the wait handles fire, so this polls for up to
            // ten seconds before the asserts below.
            SpinWait.SpinUntil(() => reported != null && messages.Count >= 2, TimeSpan.FromSeconds(10));
            Assert.Equal("reported", reported.Message);
            lock (messages) Assert.Contains("working", messages);

            var failed = new ManualResetEvent(false);
            // No message is given here; only the exception path is checked.
            var failing = new runThreaded(new FailingAction());
            failing.ExceptionEvent += (s, e) => { if (e.eventDetails.Message == "failed") failed.Set(); };
            failing.Run();
            Assert.True(failed.WaitOne(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void AsyncWebRequestReadsABodyAndReportsAMissingPage()
        {
            var port = StandIn.FreePort();
            // Ten characters repeated 300 times gives a 3000-byte UTF-8 body, larger than one
            // small buffer.
            var body = string.Concat(Enumerable.Repeat("0123456789", 300));
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // Serves exactly three requests, one for each Fetch in the try block below.
                for (int i = 0; i < 3; i++)
                {
                    var context = listener.GetContext();
                    var bytes = Encoding.UTF8.GetBytes(body);
                    // Unknown paths get 404 but still carry the body, so the test can show the
                    // body is not kept on an error.
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/data" ? 200 : 404;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            try
            {
                var found = Fetch(string.Format("http://127.0.0.1:{0}/data", port));
                Assert.Null(found.Item2);
                Assert.Equal(body, Encoding.UTF8.GetString(found.Item1.requestData));
                // A 100-byte buffer needs at least 30 reads for the 3000-byte body, checking that
                // chunks are joined in order.
                var small = Fetch(string.Format("http://127.0.0.1:{0}/data", port), 100);
                Assert.Equal(body, Encoding.UTF8.GetString(small.Item1.requestData));

                var missing = Fetch(string.Format("http://127.0.0.1:{0}/missing", port));
                Assert.IsType<WebException>(missing.Item2);
                // After the 404 the request holds no data even though the server sent the body.
                Assert.Empty(missing.Item1.requestData);
            }
            finally
            {
                listener.Close();
            }

            // Port 0 lets the system pick a free loopback port, read back from LocalEndpoint
            // below.
            var dropping = new TcpListener(IPAddress.Loopback, 0);
            dropping.Start();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                using (var client = dropping.AcceptTcpClient())
                {
                    // Promises chunked data and sends one 10-byte chunk (hex A) but never the
                    // closing zero-length chunk, so the body is left incomplete.
                    var head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\nA\r\n0123456789\r\n");
                    client.GetStream().Write(head, 0, head.Length);
                    // The pause lets the client read the head before the connection goes away.
                    Thread.Sleep(500);
                    // Linger on with a zero timeout makes the close reset the connection, so the
                    // read fails mid-body instead of ending cleanly.
                    client.LingerState = new LingerOption(true, 0);
                }
            });
            try
            {
                var dropped = Fetch(string.Format("http://127.0.0.1:{0}/data", ((IPEndPoint)dropping.LocalEndpoint).Port));
                // The dropped connection must be reported through AsyncReadException rather than
                // ending as a normal read.
                Assert.NotNull(dropped.Item2);
            }
            finally
            {
                dropping.Stop();
            }
        }

        /// <summary>
        /// Wires both events, starts the request and blocks up to 20 seconds; it relies on
        /// FinishedAsyncRead firing on failure as well as success, and returns the last reported
        /// error or null.
        /// </summary>
        static Tuple<AsyncWebRequest, Exception> Fetch(string url, int bufferSize = AsyncWebRequest.DEFAULT_BUFFER_SIZE)
        {
            var request = new AsyncWebRequest((HttpWebRequest)WebRequest.Create(url)) { Buffer_Size = bufferSize };
            var done = new ManualResetEvent(false);
            Exception error = null;
            request.AsyncReadException += (s, e) => error = e.eventDetails;
            request.FinishedAsyncRead += (s, e) => done.Set();
            request.BeginGetResponse();
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(20)));
            return Tuple.Create(request, error);
        }

        [Fact]
        public void SettingsFileIsReadByKeyAndBySelector()
        {
            var path = Path.GetTempFileName();
            try
            {
                // Three child elements under one root; "1" is used to check boolean parsing of
                // numbers.
                File.WriteAllText(path, "<config><port>8080</port><name>lab</name><debug>1</debug></config>");
                var settings = new XML_Locked(path);

                Assert.Equal("lab", settings.Val("name"));
                Assert.Equal(8080, settings.Val<int>("port"));
                // The text "1" reads as true.
                Assert.True(settings.Val<bool>("debug"));
                Assert.Equal("8080", settings.Val(e => e.Name == "port"));
                Assert.Equal(8080, settings.Val<int>(e => e.Name == "port"));
                // The selector overloads fall back to an empty string or the type default when
                // nothing matches.
                Assert.Equal("", settings.Val(e => e.Name == "absent"));
                Assert.Equal(0, settings.Val<int>(e => e.Name == "absent"));
                // A copy built from an existing instance keeps all three elements.
                Assert.Equal(3, new XML_Locked(settings).elements.Length);
                // Lookup by key, unlike the selector form, throws for a missing name.
                Assert.Throws<NullReferenceException>(() => settings.Val("absent"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MessagesAreCollectedByOriginator()
        {
            var library = new MessageLibrary();
            // GUID suffixes give originator names that no other Add has used, so their ids are
            // newly assigned.
            var first = "parser-" + Guid.NewGuid();
            var second = "writer-" + Guid.NewGuid();
            library.Add(first, new Message(0, "one"));
            library.Add(first, new Message(0, "two"));
            library.Add(second, new Message(0, "three"));

            Assert.Equal(new[] { "one", "two" }, library[first].Select(m => m.Text));
            // Ids are handed out in order of first use, so the second new originator gets the
            // first one's id plus one.
            Assert.Equal(library.getorgID(first) + 1, library.getorgID(second));
            Assert.Equal(library.getorgID(second), library[second].Single().originator);
            Assert.True(library.ContainsKey(first));
            Assert.False(library.ContainsKey("idle-" + Guid.NewGuid()));

            // The copy constructor keeps the original timestamp rather than taking a new one.
            var copy = new Message(library[first][0]);
            Assert.Equal("one", copy.Text);
            Assert.Equal(library[first][0].timestamp, copy.timestamp);
        }

        [Fact]
        public void XmlClassCollectionRestoresTypedItems()
        {
            var inner = new genXmlClassCollection<IXmlClass>();
            inner.Add(new genXmlClassCollection<IXmlClass>());
            var outer = new genXmlClassCollection<IXmlClass> { inner };
            var xml = outer.ToXml();
            // An element with no type information is appended to check how init treats it.
            xml.Add(new XElement("note", "untyped"));

            var restored = new genXmlClassCollection<IXmlClass>();
            restored.init(xml);

            // Only the nested collection comes back; the untyped note does not become an item.
            var item = Assert.IsType<genXmlClassCollection<IXmlClass>>(Assert.Single(restored));
            Assert.IsType<genXmlClassCollection<IXmlClass>>(Assert.Single(item));

            // Elements the factory cannot turn into a specific class come back as a generic
            // XmlObject holding the element's name and value.
            var untyped = Assert.IsType<XmlObject>(XmlClassFactory.ActivateSpecificClass(new XElement("note", "hi")));
            Assert.Equal("note", untyped.RootElementName);
            Assert.Equal("hi", untyped.ToXml().Value);
            Assert.IsType<XmlObject>(XmlClassFactory.ActivateSpecificClass(
                new XElement("x", new XAttribute("typename", "dradario.NoSuchType"))));
            // Even a known type name such as Executable yields XmlObject here.
            Assert.IsType<XmlObject>(XmlClassFactory.ActivateSpecificClass(
                new XElement("x", new XAttribute("typename", "dradario.Executable"))));
        }

        /// <summary>
        /// Byte-backed, and 0 matches no member, so the default value is distinct from Red and
        /// Green.
        /// </summary>
        enum Colour : byte { Red = 1, Green = 2 }

        [Fact]
        public void GenTryParseRules()
        {
            // Boolean parsing ignores case and accepts "1", while "2" and "yes" give false.
            Assert.True("TRUE".genTryParse<bool>());
            Assert.True("1".genTryParse<bool>());
            Assert.False("2".genTryParse<bool>());
            Assert.False("yes".genTryParse<bool>());
            // Enums parse from a number or from an exact-case name; wrong case gives the default
            // value.
            Assert.Equal(Colour.Green, "2".genTryParse<Colour>());
            Assert.Equal(Colour.Red, "Red".genTryParse<Colour>());
            Assert.Equal(default(Colour), "red".genTryParse<Colour>());
            Assert.Equal(new Guid("6f1c2a9e-4b3d-4e8a-9c71-2d5e8b0a7f14"), "6f1c2a9e-4b3d-4e8a-9c71-2d5e8b0a7f14".genTryParse<Guid>());
            // Unlike bool and enum, a bad GUID throws instead of returning a default.
            Assert.Throws<FormatException>(() => "zz".genTryParse<Guid>());
            Assert.Equal(TimeSpan.FromMinutes(90), "01:30:00".genTryParse<TimeSpan>());
            // The word "now" parses to the current time.
            Assert.True((DateTime.Now - "now".genTryParse<DateTime>()).TotalMinutes < 1);
            Assert.Equal(new DateTime(2026, 1, 2), "2026-01-02".genTryParse<DateTime?>());
            // For a nullable target, empty text yields null.
            Assert.Null("".genTryParse<DateTime?>());
            // A char target takes only the first character.
            Assert.Equal('x', "xyz".genTryParse<char>());
            Assert.Equal(new[] { 1, 3 }, new[] { "1", "3" }.ToArray<int>());

            var el = new XElement("e", new XAttribute("n", "5"));
            Assert.Equal(5, el.getAttrValue<int>("n"));
            // A missing attribute gives the type default unless a fallback value is passed.
            Assert.Equal(0, el.getAttrValue<int>("missing"));
            Assert.Equal(7, el.getAttrValue("missing", 7));
        }

        [Fact]
        public void ExtensionsConvertCollectionsAndBytes()
        {
            var dic = new Dictionary<string, int> { { "a", 1 }, { "b", 2 } };
            var dicXml = dic.ToXml("item");
            // The root name is the item name with an "s" added.
            Assert.Equal("items", dicXml.Name.LocalName);
            Assert.Equal(dic, dicXml.ToDictionary<string, int>());

            var arrXml = new[] { 4, 5 }.arrayToXml("n", true);
            // With indexing on, each element carries a zero-based indx attribute, so the second of
            // two reads "1".
            Assert.Equal("1", arrXml.Elements().Last().Attribute("indx").Value);
            Assert.Equal(new[] { 4, 5 }, arrXml.ToArray<int>());
            var accounts = new[] { new dradario.licensing.LicenseAccount { Name = "a" } };
            Assert.Equal("a", accounts.XmlObjarrayToXml("accounts", true).XmlToArray<dradario.licensing.LicenseAccount>().Single().Name);

            // Hex parsing accepts either case, and ToHexString writes uppercase.
            Assert.Equal(new byte[] { 0x0A, 0xFF }, "0aFF".HexStringToBytes());
            Assert.Equal("0AFF", new byte[] { 0x0A, 0xFF }.ToHexString());
            // Odd-length hex throws out-of-range, while empty input throws a null-argument error.
            Assert.Throws<ArgumentOutOfRangeException>(() => "ABC".HexStringToBytes());
            Assert.Throws<ArgumentNullException>(() => "".HexStringToBytes());
            // Both digests are the well-known test values for "abc", checked through the hex
            // helper.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", "abc".MD5().ToHexString());
            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", "abc".SHA256().ToHexString());

            Assert.Equal(new[] { 1, 2, 3 }, new[] { 1, 2 }.Append(3));
            // A null array is treated as empty, so Append returns a one-element array.
            Assert.Equal(new[] { 3 }, ((int[])null).Append(3));
            // Remove works by index: index 1 drops the value 2, and an index past the end leaves
            // the array unchanged.
            Assert.Equal(new[] { 1, 3 }, new[] { 1, 2, 3 }.Remove(1));
            Assert.Equal(new[] { 1, 2 }, new[] { 1, 2 }.Remove(5));
            Assert.Equal("1,2,3", new[] { 1, 2, 3 }.ToDelimString(","));
            Assert.Equal("", new int[0].ToDelimString(","));

            var element = new XElement("root", new XElement("child", "v"));
            // GetXmlNode gives a node whose first child is the root element, and GetXElement
            // converts that back.
            Assert.Equal("root", element.GetXmlNode().FirstChild.Name);
            Assert.Equal("v", element.GetXmlNode().FirstChild.GetXElement().Element("child").Value);
            Assert.True(3.5.IsNumericType());
            // IsNumericType looks at the runtime type, not the contents, so the string "3" is not
            // numeric.
            Assert.False("3".IsNumericType());

            Exception handled = null;
            var signalled = new ManualResetEvent(false);
            Task.Run(() => { throw new InvalidOperationException("task failed"); })
                .RunTask(e => { handled = e; signalled.Set(); });
            Assert.True(signalled.WaitOne(TimeSpan.FromSeconds(10)));
            // The handler gets the task's AggregateException, with the thrown exception inside it.
            Assert.Equal("task failed", Assert.IsType<AggregateException>(handled).InnerException.Message);
        }

        [Fact]
        public void PairsDebuggerAndExceptionMessages()
        {
            Assert.Equal(new pair<string, int>("a", 1), new pair<string, int>("a", 1));
            Assert.NotEqual(new pair<string, int>("a", 1), new pair<string, int>("a", 2));
            Assert.Equal(new IntPair(1, 2), new IntPair(1, 2));
            Assert.NotEqual(new IntPair(1, 2), new IntPair(2, 1));
            // For (1, 2) the hash is 8, and swapping the values changes it, so order matters.
            Assert.Equal(8, new IntPair(1, 2).GetHashCode());
            Assert.NotEqual(new IntPair(1, 2).GetHashCode(), new IntPair(2, 1).GetHashCode());
            // Large values must still hash and compare equal for set lookups.
            Assert.Contains(new IntPair(50000, 50000), new HashSet<IntPair> { new IntPair(50000, 50000) });
            Assert.Contains(new pair<string, int>("a", 1), new HashSet<pair<string, int>> { new pair<string, int>("a", 1) });

            Assert.Equal(new Guid("6f1c2a9e-4b3d-4e8a-9c71-2d5e8b0a7f14"), dradario.Debugger.ApplicationID);
            Assert.Equal("dradario", dradario.Debugger.AssemblyName);

            Assert.Equal("code 7", new DradarioException("code {0}", 7).Message);
            // The second argument becomes Level; the message is kept unformatted even though
            // another value is passed.
            var detailed = new genDradarioException<int>("failed at {0}", 3, 9);
            Assert.Equal(3, detailed.Level);
            Assert.Equal("failed at {0}", detailed.Message);
        }
    }
}
