using System;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace NetworkUtilityDLL
{
    /// <summary>
    /// One instance drives up to two ping timers, two trace threads and two connect threads, all
    /// sharing the fields below. Every public start method calls stopProcess first, so a new run
    /// always replaces the previous one.
    /// </summary>
    public class CNetWorkHandler
    {
        public delegate void NetworkStatusHandler(Object obj, CStatusInfoEventArgs statusInformation);
        public event NetworkStatusHandler StatusChange;

        private string strIPAddress;
        private string primaryHost;
        private string secondaryHost;
         private int port;
        /// <summary>
        /// This is the starting TTL for a trace route, and each hop adds one to it.
        /// </summary>
        private int ttl; 
        private int timeout;
        private int plPort;
        private int timerInterval;
        /// <summary>
        /// pingSent counts successful replies for the primary host. The fields ending in 2 hold the
        /// same figures for the secondary host.
        /// </summary>
        private int pingSent;
        private int pingSent2;
        private int pingMin;
        private int pingMin2;
        private int pingMax;
        private int pingMax2;
        private int pingSum;
        private int pingSum2;
        /// <summary>
        /// pingError counts failures in a row for the primary host and is reset to 0 on success.
        /// </summary>
        private int pingError;
        private int pingError2;
        /// <summary>
        /// pingCount counts every attempt for the primary host, whether it was answered or not.
        /// </summary>
        private int pingCount;
        private int pingCount2;
        /// <summary>
        /// showRep is true while a ShowReport run is active. In that mode a trace is sent as one
        /// summary, and stopProcess does not report ping statistics.
        /// </summary>
        private bool showRep;

        /// <summary>
        /// Windows Forms timers raise Tick through the message loop of the thread that created
        /// them. Ping and ShowReport therefore need to be called from a thread that runs a message
        /// loop, normally the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer pingTimer1;
        private System.Windows.Forms.Timer pingTimer2;
        private Thread[] connectThread;
        /// <summary>
        /// The port each connect thread connects to, in the same slot as the thread.
        /// </summary>
        private int[] connectPort = new int[2];
        private Thread[] trThread;
        private int connThreadCount;
        private int trThreadCount;
        private CFileHandler fHandler;


        public CNetWorkHandler()
        {
            strIPAddress = "";
            port = 0;
            plPort = 11011; //default port
            ttl = 1; // default TTl
            timeout = 1000;//default timeout
            timerInterval = 1000;
            connThreadCount = 0;
            trThreadCount = 0;
            pingSent = 0;
            pingSent2 = 0;
            pingCount = 0;
            pingCount2 = 0;
            pingMin = 0;
            pingMin2 = 0;
            pingMax = 0;
            pingMax2 = 0;
            pingSum = 0;
            pingSum2 = 0;
            pingError = 0;
            pingError2 = 0;

            pingTimer1 = null;
            pingTimer2 = null;
            showRep = false;
            connectThread = new Thread[2];
            trThread = new Thread[2];
            fHandler = new CFileHandler();
        }

        public CNetWorkHandler(string strIP, int port, int ttl, int timeout)
        {
            strIPAddress = strIP;
            this.port = port;
            this.ttl = ttl;
            this.timeout = timeout;
            pingTimer1 = null;
            pingTimer2 = null;
            showRep = false;
            plPort = 11011;
            timerInterval = 1000;
            connThreadCount = 0;
            trThreadCount = 0;
            pingSent = 0;
            pingSent2 = 0;
            pingCount = 0;
            pingCount2 = 0;
            pingMin = 0;
            pingMin2 = 0;
            pingMax = 0;
            pingMax2 = 0;
            pingSum = 0;
            pingSum2 = 0;
            pingError = 0;
            pingError2 = 0;
            connectThread = new Thread[2];
            trThread = new Thread[2];
            fHandler = new CFileHandler();
        }

        protected void OnStatusChange(Object obj, CStatusInfoEventArgs statusInformation)
        {
            try
            {
                if (StatusChange != null)
                {
                    // Trace and connect results are raised from worker threads, and ping results
                    // from the timer's thread. Subscribers must marshal to the UI thread
                    // themselves. Exceptions they throw are caught below, so they cannot stop a
                    // tick or a worker.
                    StatusChange(obj, statusInformation);
                }
            }catch (Exception e){
                fHandler.Log(e.Message + "  in CNetworkHandler::OnStatusChange");
            }
        }

        /*Method: Ping
         * @param: (string) Host destination : Ex: www.google.com, 127.0.0.1
         * @param int ttl, (nr of times the packets will pass through router) recommended value: 128 default regular value in most computers: 1
         * @param int timeout, (period when the package expires if the dest is unreable) recommended value: 1000 (1 second).
         *  This method will repeatedly ping the destination IP sending a packet and keeping record of the Approximate Round Trip Time in milliseconds (the time takes from the start of the process until the host responds back)
         *  Every second the Host will be pinged a display info about the process. This process will continue until a new process is called or three pings in a row fail.
         */

        public bool Ping(string Host, int ttl, int timeout)
        {
            try
            {
                // Any previous timer and threads are stopped first, so the previous run's
                // statistics are reported under its own host, and only one primary timer ever
                // runs.
                stopProcess();
                strIPAddress = Host;
                primaryHost = Host;
                this.ttl = ttl;
                this.timeout = timeout;
                showRep = false;
                pingSent = 0;
                pingSent2 = 0;
                pingCount = 0;
                pingCount2 = 0;
                pingMin = 0;
                pingMin2 = 0;
                pingMax = 0;
                pingMax2 = 0;
                pingSum = 0;
                pingSum2 = 0;
                pingError = 0;
                pingError2 = 0;
               
                // The 26 bytes match the 26-letter ASCII buffer that runPing sends.
                CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs("\nPinging  " + Host + "  with 26 bytes of data:\r\n\r\n", true, Type.TYPE_NONE);
                OnStatusChange(this, statInfo);
                
                pingTimer1 = new System.Windows.Forms.Timer();
                pingTimer1.Interval = timerInterval;
                pingTimer1.Tick += new EventHandler(runPing);
                pingTimer1.Start();
                
                return true;
            }catch(Exception e){
                fHandler.Log(e.Message + "  in CNetworkHandler::Ping");
                return false;
            }
        }//End of Ping   
    
        /*Method: TraceRoute
         * @param string Host: destination 
         * @param int ttl (nr of times the packets will pass through router) recommended value: 128 default regular value in most computers: 1
         * @param int timeout, (period when the package expires if the dest is unreable) recommended value: 1000 (1 second).
         * Traceroute Command-tracert , consists of two parts trace and route, the trace starts on the transmitting (Source) computer 
         * all the way to (Destination) if the destination is on other network or online.
         * The route is the section of your journey between the source host and the destination display route info (the stops or hops it
         * takes from the source host the the destination) then it returns on each intermediate site for the acknowledgement.
         * The goal of his utility(application) is to prevent packets of data from looping infinitely around the (internet Network)
         ***"N" router being unable to deliver packages it passes it to the next router "N+1" or returns it back to
         * "N-1 (the sender). if it's "N+1" it will receive a response back eventually.
         *  Traceroute command is used to find the route of website network applies no matter where the host destination is located, 
         *  allowing to find the actual state of the route network. determines IP route to a certain network, connection issues could be problems with transmission or relatd to network system. can be used to calculate the delay between A and C once the packet reaches C ("N") the high ("N") value will return which shows a high latency.
         *  Reasons why the traceroute command may fail:
         *  1. The transmitting host is not connected to a network.
         *  2. The transmitting host is having a problem resolving the destination.
         *  This could mean the host name is misspelled, the table that the transmitting host uses to resolve host names does not have a host listed or if the host name has not been 
         * registered in the Domain Name System.
         *  3. The destination host is too far away (more than 30 through hops away under normal configurations).
         *  4. A router along the path of transmission is down. A router failing to respond doesn't always mean the traceroute will fail.
         *  5. There is a problem with the physical connection somewhere along the path of transmission.
         *  6. Bad wiring at any point of the network between the source and the destination can cause unexpected results.
         *  7. Some firewalls block traceroute requests. The destination host may have a firewall configured to block the traceroute request from the host.
         *  A node along the route may have a firewall configured to block the incoming or outgoing trace requests.  (DMZ) 
         *  8. UNIX hosts that have source route disabled will not respond to a traceroute request.           
         */

        public bool TraceRoute(string Host, int ttl, int timeout)
        {
            try
            {
                stopProcess();
                strIPAddress = Host;
                this.ttl = ttl;
                this.timeout = timeout;
                primaryHost = Host;
                showRep = false;

                // The 30 hops must match the bound of the outer loop in runTraceRoute.
                string strStatus = "\nTracing route to " + Host + " over a maximum of  30  hops\r\n\r\n";
                CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs(strStatus, true, Type.TYPE_NONE);
                OnStatusChange(this, statInfo);

                // trThread has two slots. Each start path calls stopProcess first, which resets
                // the count to 0, so at most two traces (ShowReport with both hosts) are running
                // at once.
                trThread[trThreadCount++] = new Thread(runTraceRoute);
                trThread[trThreadCount - 1].Start(strIPAddress);
                return true;
            }catch (Exception e){
                fHandler.Log(e.Message + "  in CNetworkHandler::TraceRoute");
                return false;
            }
        }//End of TraceRoute

        /* Method: Connect
         * @param (string) Host : requested socket with which the client wants to connect
         * @param int port: The service with which the client wants to establish a connection
         * This Method will make a connection to the Host and will send the system info of the Local Host
         */

        public bool Connect(string Host, int port)
        {
            try
            {
                stopProcess();
                string deviceIP;

                deviceIP = Host + " : " + port.ToString();
                CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs("Trying to Connect to  " + deviceIP +"\r\n\r\n", true, Type.TYPE_NONE);
                OnStatusChange(this, statInfo);
                strIPAddress = Host;
                connectPort[connThreadCount] = port;
                showRep = false;
                // connectThread has two slots, and stopProcess has just reset connThreadCount to
                // 0, so this always writes slot 0.
                connectThread[connThreadCount++] = new Thread(runConnect);
                connectThread[connThreadCount - 1].Start(strIPAddress);
                return true;
            }catch (Exception e){
                fHandler.Log(e.Message + "  in CNetworkHandler::Connect");
                return false;
            }
        } //End of Connect

        /* Method: ShowReport
         * Starts Ping, TraceRoute and Connect for each given host and it sends back the information required.
         * This methods triggers timers and threads to check trace routes, ping and socket connection.
         * @param (string) primaryHost: First choice of internetwork connection.
         * @param (string) secondaryHost: Second choice of internetwork connection.
         * @param (string) priPort: Socket port of the Host .
         * @param (string) secPort: Socket port of the Secondary Host.
         * Started:
         * Timer1: Ping Primary Host
         * Timer2: Ping Secondary Host
         * Thread: Trace route primary Host
         * Thread: Trace route secondary Host
         * Thread: Socket connection primary Host
         * Thread: Socket connection secondary Host 
         */
        public bool ShowReport(string primaryHost, string secondaryHost, string priPort, string secPort)
        {
            stopProcess();
            //setting variable with default value.
            pingSent = 0;
            pingSent2 = 0;
            pingCount = 0;
            pingCount2 = 0;
            pingMin = 0;
            pingMin2 = 0;
            pingMax = 0;
            pingMax2 = 0;
            pingSum = 0;
            pingSum2 = 0;
            pingError = 0;
            pingError2 = 0;

            // This must come after stopProcess, because stopProcess always sets showRep back to
            // false.
            showRep = true;
            try
            {
                // An empty host skips ping, trace and connect for that host. A null host throws,
                // is logged, and makes the method return false after stopProcess has already run.
                if (primaryHost.Length > 0)
                {
                    strIPAddress = primaryHost;
                    this.primaryHost = primaryHost;
                    pingTimer1 = new System.Windows.Forms.Timer();
                    pingTimer1.Interval = timerInterval;
                    pingTimer1.Tick += new EventHandler(runPing);
                    pingTimer1.Start();

                    trThread[trThreadCount++] = new Thread(runTraceRoute);
                    trThread[trThreadCount - 1].Start(primaryHost);

                    // Each connect thread takes its port from its own slot in connectPort, so the
                    // secondary block below does not change the primary's port.
                    connectPort[connThreadCount] = Convert.ToInt32(priPort);

                    connectThread[connThreadCount++] = new Thread(runConnect);
                    connectThread[connThreadCount - 1].Start(primaryHost);
                }

                if (secondaryHost.Length > 0)
                {
                    strIPAddress = secondaryHost;
                    this.secondaryHost = secondaryHost;
                    pingTimer2 = new System.Windows.Forms.Timer();
                    pingTimer2.Interval = timerInterval;
                    pingTimer2.Tick += new EventHandler(runPing);
                    pingTimer2.Start();

                    trThread[trThreadCount++] = new Thread(runTraceRoute);
                    trThread[trThreadCount - 1].Start(secondaryHost);

                    // A non-numeric port throws FormatException, but only after this host's ping
                    // timer and trace thread have already started. A null string converts to 0.
                    connectPort[connThreadCount] = Convert.ToInt32(secPort);

                    connectThread[connThreadCount++] = new Thread(runConnect);
                    connectThread[connThreadCount - 1].Start(secondaryHost);
                }
                return true;
            }catch (Exception e){
                fHandler.Log(e.Message + "  in CNetworkHandler::ShowReport");
                return false;
            }
        } //End of ShowReport

        /* Method: runPing: Called From Ping Function
        * Ping, this is a computer networking utility that enables to send a small packet of data to a host to if connectivity exists, 
        * this is then measured and the difference between when the packet is sent and when the host responds is calculated.
        * This method will ping the host of the timer that ticked, with the given timeout.
        * It will let user know the status of the connection if the host is reached.
        * The if statement checks that pingTimer1 or pingTimer2 is NOT (!=) null && sender equals to the one transmitting data.
        * 
        * @param Object sender: the timer that ticked
        * @param myEventArgs: time of event to be triggered
        */
        public void runPing(Object sender, System.EventArgs myEventArgs)
        {
            string Status = "";
            string strToPingAddress = "";
            string tmpPingAddr = "";
            bool status = false;
            bool pingFailed = false;
           
            try
            {
                /*This if-else statement selects the host of the timer that ticked*/
                if (pingTimer1 != null && sender.Equals(pingTimer1))
                {
                        Ping pingSender = new Ping();
                        PingOptions options = new PingOptions();

                        strToPingAddress = primaryHost;
                        tmpPingAddr = strToPingAddress;
                        // Only the exact lowercase string "localhost" is replaced. tmpPingAddr
                        // keeps the name the caller gave, for use in messages.
                        if (strToPingAddress.Equals("localhost"))
                        {
                            strToPingAddress = "127.0.0.1";
                        }

                        // Use the default Ttl value which is 128,
                        // but change the fragmentation behavior.
                        options.DontFragment = true;

                        // Create a buffer of 26 bytes of data to be transmitted.
                        string data = "abcdefghijklmnopqrstuvwxyz";
                        byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);

                        // Send is synchronous, so each tick blocks the message-loop thread for up
                        // to timeout milliseconds while it waits for the reply.
                        PingReply reply = pingSender.Send(strToPingAddress, timeout, buffer, options);
                        pingSender.Dispose();
                        // pingCount counts every attempt and pingSent counts only successes, so
                        // Lost is their difference. Five attempts with three replies give Lost =
                        // 2.
                        pingCount++;
                        if ((reply.Status == IPStatus.Success))
                        {
                            status = true;
                            pingError = 0;
                            pingSent++;
                            pingSum += (int) reply.RoundtripTime;
                            // The first successful reply sets both pingMin and pingMax, so a reply
                            // of 0 ms stays the minimum.
                            if (reply.RoundtripTime < pingMin || pingSent == 1)
                            {
                                pingMin = (int) reply.RoundtripTime;
                            }
                            if (reply.RoundtripTime > pingMax || pingMax == 0)
                            {
                                pingMax = (int) reply.RoundtripTime;
                            }
                            Status = reply.Buffer.Length + " bytes from " + tmpPingAddr + " :  ttl=" +
                                     reply.Options.Ttl + "  time=" + reply.RoundtripTime + " ms\n";
                        }
                        else
                        {
                            status = false;
                            // pingError counts consecutive failures only, because a success resets
                            // it to 0. The sequence fail, fail, success, fail leaves it at 1.
                            pingError++;
                            switch (reply.Status)
                            {
                                case IPStatus.TimedOut:
                                    Status = "Request Timed Out. for " + tmpPingAddr + "\n";
                                    break;
                                default:
                                    Status = (reply.Status).ToString() + "\n";
                                    break;
                            }
                            // On the third failure in a row, the finally block reports the
                            // statistics and stops this timer.
                            if (pingError == 3)
                            {
                                pingFailed = true;
                                Status += "Failed to ping  " + tmpPingAddr + "\n";
                            }
                        }
                }
                else if (pingTimer2 != null && sender.Equals(pingTimer2)) /*TIMER 2 to the second host*/
                {
                            Ping pingSender = new Ping();
                            PingOptions options = new PingOptions();

                            strToPingAddress = secondaryHost;
                            tmpPingAddr = strToPingAddress;
                            if (strToPingAddress.Equals("localhost"))
                            {
                                strToPingAddress = "127.0.0.1";
                            }

                            // Use the default Ttl value which is 128,
                            // but change the fragmentation behavior.
                            options.DontFragment = true;

                            // Create a buffer of 26 bytes of data to be transmitted.
                            string data = "abcdefghijklmnopqrstuvwxyz";
                            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);

                            PingReply reply = pingSender.Send(strToPingAddress, timeout, buffer, options);
                            pingSender.Dispose();
                            pingCount2++;
                            if ((reply.Status == IPStatus.Success))
                            {
                                status = true;
                                pingError2 = 0;
                                pingSent2++;
                                pingSum2 += (int) reply.RoundtripTime;
                                if (reply.RoundtripTime < pingMin2 || pingSent2 == 1)
                                {
                                    pingMin2 = (int) reply.RoundtripTime;
                                }
                                if (reply.RoundtripTime > pingMax2 || pingMax2 == 0)
                                {
                                    pingMax2 = (int) reply.RoundtripTime;
                                }
                                Status = reply.Buffer.Length + " bytes from " + tmpPingAddr + " :  ttl=" +
                                         reply.Options.Ttl + "  time=" + reply.RoundtripTime + " ms\n";
                            }
                            else
                            {
                                status = false;
                                pingError2++;
                                switch (reply.Status)
                                {
                                    case IPStatus.TimedOut:
                                        Status = "Request Timed Out. for " + tmpPingAddr + "\n";
                                        break;
                                    default:
                                        Status = (reply.Status).ToString() + "\n";
                                        break;
                                }
                                if (pingError2 == 3)
                                {
                                    pingFailed = true;
                                    Status += "Failed to ping  " + tmpPingAddr + "\n";
                                }
                            }
                }
            }catch (Exception e){
                // An exception, such as a host name that cannot be resolved, ends the ping at once
                // without waiting for three failures.
                pingFailed = true;
                status = false;
                Status = "Failed to ping  " + tmpPingAddr + "\r\nInvalid host or " + e.Message + "\r\n";
            }finally{
                   /*Reports the result of this ping; once the host has failed, the statistics are reported
                     and the timer is stopped.
                   */
                CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs(Status, status, Type.TYPE_PING);
                OnStatusChange(this, statInfo);
                if (pingFailed)
                {
                    if (sender.Equals(pingTimer1) && pingTimer1 != null)
                    {
                        int ave = 0;
                        if (pingSent != 0)
                        {
                            // This is integer division. Replies of 10, 11 and 11 ms give 32 / 3 =
                            // 10. The guard keeps a run with no replies at all from dividing by
                            // zero.
                            ave = pingSum / pingSent;
                        }
                        Status = "\nPing statistics for  " + tmpPingAddr + ":\n";
                        Status += "\tPackets:  Sent = " + pingCount + ", Received = " + pingSent + ", Lost = " +
                                  (pingCount - pingSent) + "\n";
                        Status += "Approximate round trip times in milli-seconds:\n";
                        Status += "\tMinimum = " + pingMin + ", Maximum = " + pingMax + ", Average = " + ave + "\n";
                        CStatusInfoEventArgs statInfo1 = new CStatusInfoEventArgs(Status, status, Type.TYPE_NONE);
                        OnStatusChange(this, statInfo1);
                        // The timer is stopped and disposed inside its own Tick handler. Setting
                        // the field to null makes any later tick match neither branch, and
                        // stopProcess then skips it.
                        pingTimer1.Stop();
                        pingTimer1.Dispose();
                        pingTimer1 = null;
                    }
                    else
                    {
                        if (sender.Equals(pingTimer2) && pingTimer2 != null)
                        {

                            int ave = 0;
                            if (pingSent2 != 0)
                            {
                                ave = pingSum2 / pingSent2;
                            }
                            Status = "\nPing statistics for  " + tmpPingAddr + ":\n";
                            Status += "\tPackets:  Sent = " + pingCount2 + ", Received = " + pingSent2 + ", Lost = " +
                                      (pingCount2 - pingSent2) + "\n";
                            Status += "Approximate round trip times in milli-seconds:\n";
                            Status += "\tMinimum = " + pingMin2 + ", Maximum = " + pingMax2 + ", Average = " + ave + "\n";
                            CStatusInfoEventArgs statInfo1 = new CStatusInfoEventArgs(Status, status, Type.TYPE_NONE);
                            OnStatusChange(this, statInfo1);
                            pingTimer2.Stop();
                            pingTimer2.Dispose();
                            pingTimer2 = null;
                        }
                    }//End of else
                }//End of if-else
                GC.Collect();
            }//end of finally
            
        }//End of runPing.
        
        /* Method: runTraceRoute, Called From TraceRoute Function.
        * TraceRoute(trt), this utility is used to display all the routers a packet, data or other substance travels to reach a specific host, the goal is to find out 
        * where networking and internet connections are down. 
        * This method will trace a route to the Host, It displays the routers with the IP Address
        * It will also shows the latency in milliseconds, the time it takes from source to destination
        * @param Object arg: the host to trace
        */
        public void runTraceRoute(Object arg)
        {
            string Status = "";
            string PingAdd = "";
            bool status = false;
            string statusConcat = "";
            // The slot is the one that holds this thread. The catch and finally blocks use it to
            // find and clear this thread's slot. A thread whose slot stopProcess released before it
            // ran has nothing to do.
            int threadSlot = Array.IndexOf(trThread, Thread.CurrentThread);
            if (threadSlot < 0) return;
            PingAdd = (string) arg;

            try{ /* This is a try-catch-finally block; each hop is pinged with an increasing ttl
                   until the destination answers, three tries of a hop get no reply, or 30 hops are reached.
                   The catch block will flip a bool switch to false
                   to let client know the trace failed.
                   A stopwatch measures the elapsed time of each ping.
                   The using statement disposes of the Ping object.
                */
                using (Ping ping = new Ping()){
                    PingOptions options = new PingOptions();
                    // Elapsed time is measured around Send because PingReply.RoundtripTime is only
                    // filled in for successful replies, not for TtlExpired replies from routers. A
                    // try that times out shows the wait up to timeout.
                    Stopwatch timer = new Stopwatch();
                    // Each probe carries 32 zero bytes.
                    byte[] buffer = new byte[32];

                    options.DontFragment = true;
                    // The first hop goes out with the stored ttl, and each later hop adds one. Hop
                    // j uses TTL = ttl + j - 1, so with ttl 1, hop 3 is sent with TTL 3. A large
                    // starting ttl reaches the destination on hop 1.
                    options.Ttl = ttl;

                    /* this block measures the time it takes to reach each hop, up to a maximum of 30 hops.
                        * Each hop is pinged 3 times before moving to next node
                    */
                    for (int i = 30, j = 1; j < i + 1; j++){
                        statusConcat = "";
                        string replyAdd = "    *";
                        int noResponse = 0;
                        bool complete = false;

                        for (int k = 0; k < 3; k++){
                            timer.Reset();
                            timer.Start();
                            PingReply reply = ping.Send(PingAdd, timeout, buffer, options);
                            timer.Stop();
                            /*if no hop answered, the address is null and the try is counted as no response*/
                            if (reply.Address != null)
                            {
                                // status is not reset per hop. It stays true from the first reply
                                // on and is set false only by a hop where all three tries went
                                // unanswered.
                                status = true;
                                if (k == 0){
                                    statusConcat += j + "\t" + timer.ElapsedMilliseconds + " ms\t";
                                }
                                else{
                                    statusConcat += timer.ElapsedMilliseconds + "ms\t";
                                }
                                // The hop is shown with the address of its last answering try, or
                                // "    *" when no try got an answer.
                                replyAdd = reply.Address.ToString();
                            }
                            else{
                                if (k == 0){
                                    statusConcat += j + "\t    *\t";
                                }
                                else{
                                    statusConcat += "    *\t";
                                }
                                noResponse++;
                            }/*End of if*/
                            
                            // Success means the destination itself answered. A TtlExpired reply
                            // from a router leaves complete false, and the loop goes on to the
                            // next hop. All three tries are still sent either way.
                            if ((reply.Status == IPStatus.Success)){
                                complete = true;
                            }
                        }/*End of inner for-loop*/
                        /*If all 3 tries got no response the trace failed and an error message is added,
                         else if the destination answered the trace is complete,
                         else the address of the hop is added and the next hop is tried.
                        */
                        if (noResponse == 3){
                            status = false;
                            statusConcat += replyAdd;
                            statusConcat += "\n\nTrace failed for  " + PingAdd + ".\n";
                        }/*End of if-block*/
                        else if (complete){
                            statusConcat += replyAdd;
                            statusConcat += "\n\nTrace complete for  " + PingAdd + ".\n";
                        }
                            /*End of else if*/
                        else{
                            statusConcat += replyAdd + "\n";
                        }/*End of else block(statement)*/

                        //Display trace rout status when not showReport called.
                        if (!showRep){
                            CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs(statusConcat, status, Type.TYPE_TRACEROUTE);
                            OnStatusChange(this, statInfo);
                        }

                        Status += statusConcat;/* append the status of this hop to the whole trace*/
                        /*When the trace ends, the whole trace is reported for a report. */
                        if (noResponse == 3 || complete){
                            if (!showRep){
                                break;
                            }
                            CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs(Status, status, Type.TYPE_TRACEROUTE);
                            OnStatusChange(this, statInfo);
                            break;
                        }/*End of if-block.*/

                        options.Ttl += 1;
                    }/*End of Outer for-loop*/
                }/*End of using statement*/
           }catch (Exception e){
                /*The catch block reports the failure to the user */
                status = false;
                // A failure is reported only while this thread still holds its slot or a report is
                // running. A thread whose slot has been cleared stays silent.
                if (trThread[threadSlot] != null | showRep){
                    Status = "Failed to TraceRoute to server: " + PingAdd + "\r\nInvalid host or " + e.Message + "\r\n";
                    CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs(Status, status, Type.TYPE_TRACEROUTE);
                    OnStatusChange(this, statInfo);
                    trThread[threadSlot] = null;
                    // The slot is cleared before Abort. The ThreadAbortException then runs the
                    // finally block, which finds the slot null and does not abort a second time.
                    Thread.CurrentThread.Abort();
                }
            }finally{
                if (trThread[threadSlot] != null){
                    trThread[threadSlot] = null;
                    // On a normal finish the slot is still set. Clearing it marks the trace as
                    // finished, so stopProcess neither aborts it nor reports "TraceRoute aborted".
                    // The thread then aborts itself.
                    Thread.CurrentThread.Abort();
                }
                GC.Collect();
            }/*End of finally.*/
        }/*End of runTraceRoute.*/

        /* Method: runConnect
        * Socket Connect, increasingly popular part of internet and computer networking to achieve communication between devices to send and receive web pages,
        * The goal is to let the sender(local host) begin a connection with the receiver by sending a small packet of data to the host receiver
        * This method will establish a connection between the local host and a target host and send the system info through the socket.
        * @param Object(string) arg: the host to connect to
        */
        public void runConnect(Object arg)
        {
            string Status = "";
            string strResult = "\r\n";
            bool status = false;
            string strToPingAddress,strSystemInfo;
            // The slot is the one that holds this thread, and its port is in the same slot of
            // connectPort. The catch and finally blocks use it to clear this thread's slot in
            // connectThread. A thread whose slot stopProcess released before it ran has nothing
            // to do.
            int threadSlot = Array.IndexOf(connectThread, Thread.CurrentThread);
            if (threadSlot < 0) return;
            int port = connectPort[threadSlot];
            TcpClient tcpClient = null;
            NetworkStream networkStream = null;
            StreamWriter streamWriter = null;

            strToPingAddress = (string) arg;

            try{
                // The constructor resolves the host and connects synchronously, so this thread
                // waits here until the connection succeeds or throws.
                tcpClient = new TcpClient(strToPingAddress, port);
                    /* declaring the types,
                     * TcpClient is the socket to be initialized (PORT parsed on the GUI as input parameter) 
                     * NetworkStream Provides the underlying stream of data for network access; and StreamWriter writes the text to it.
                     * the client is the one sending the data to be written,and the server is the one awaiting to receive it.
                    */
                if (tcpClient.Connected){
                    Status = "Connection established with " + strToPingAddress + "  :  " + port.ToString() + strResult + strResult;

                    status = true; // inform the client, at this point it was able to connect.
                    networkStream = tcpClient.GetStream();
                    // StreamWriter built on a stream alone writes UTF-8, so the receiver gets the
                    // system info as UTF-8 text.
                    streamWriter = new StreamWriter(networkStream);
                    Status += "Sending system info:\n\n";
                    strSystemInfo = getSystemInfo();
                    Status += strSystemInfo;

                    // Flush is needed here because the finally block closes tcpClient before
                    // streamWriter, so any text still buffered in the writer would never reach the
                    // socket.
                    streamWriter.Write(strSystemInfo);
                    streamWriter.Flush();
                }
            }catch (Exception e){
                status = false;
                // A failure is reported only while this thread still holds its slot or a report is
                // running. A thread whose slot has been cleared stays silent.
                if ((connectThread[threadSlot] != null || showRep) && Thread.CurrentThread.IsAlive){
           
                    /*the connection failed,
                    resulting in a boolean flip switch to false, indicating the client the connection
                    could not be established
                    */
                    Status = "Error:\nCould not connect to  " + strToPingAddress + "  :  " + port.ToString() + strResult;
                    Status += "\n" + e.Message + strResult;
                    Status += "\n Could not send system info.\n";
                    CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs(Status, status, Type.TYPE_CONNECT);
                    OnStatusChange(this, statInfo);
                    connectThread[threadSlot] = null; //the thread is done, release its slot.
                    Thread.CurrentThread.Abort();//Stop de thread.
                }
            }finally{ //will enact whether clause in try or catch block got executed, clean up the socket connection .
                // Each object is closed only if it was created, so a failure partway through the
                // try block still gets the parts that exist cleaned up.
                if (tcpClient != null){
                    tcpClient.Close();
                }

                if (streamWriter != null){
                    streamWriter.Close();
                }

                if (networkStream != null){
                    networkStream.Close();
                }
               
                // The success report is sent only from here, after the sockets are closed. It is
                // sent only when the connection worked and the slot is still held; clearing the
                // slot before Abort keeps the message from being sent twice.
                if (connectThread[threadSlot] != null && status){
                    Status += "\n System Info sent.\n\n";
                    CStatusInfoEventArgs statInfo = new CStatusInfoEventArgs(Status, status, Type.TYPE_CONNECT);
                    OnStatusChange(this, statInfo);
                    connectThread[threadSlot] = null;
                    Thread.CurrentThread.Abort();
                }
                GC.Collect();//Do the garbage.
            }//end of finally block
        }//End of runConnect;
       
        /*Method: stopPing.
         * This method will stop and dispose of the referenced ping timer, but let the other timer keep running.
         * @param: (integer) timerID: The timerID that have to be set to null.
         * @return void: (none)
         */
        public void stopPing(int timerID)
        {
            try{
                // timerID 0 selects the primary timer and 1 the secondary one. Any other value
                // does nothing. No statistics are reported here.
                if (pingTimer1 != null && timerID == 0){
                    pingTimer1.Stop();
                    pingTimer1.Dispose();
                    pingTimer1 = null;
                }

                 if (pingTimer2 != null && timerID == 1){
                    pingTimer2.Stop();
                    pingTimer2.Dispose();
                    pingTimer2 = null;
                 }
            } catch (Exception e) {
                fHandler.Log(e.Message + "  in CNetworkHandler::stopPing");
            }
        }

        /* Method: stopProcess.
        * Stop timers and terminate threads.
        */
        public void stopProcess()
        {
            try{
                // Kill Ping origin
                if (pingTimer1 != null){
                    string Status = "";
                    pingTimer1.Stop();
                    pingTimer1.Dispose();
                    pingTimer1 = null;

                    //this if statement reports the ping stats.
                    if (!showRep && pingCount != 0){
                        int ave = 0;
                        if (pingSent != 0){
                            ave = pingSum/pingSent;
                        }
                        Status = "\nPing statistics for  " + primaryHost + ":\n";
                        Status += "\tPackets:  Sent = " + pingCount + ", Received = " + pingSent + ", Lost = " +
                                  (pingCount - pingSent) + "\n";
                        Status += "Approximate round trip times in milli-seconds:\n";
                        Status += "\tMinimum = " + pingMin + ", Maximum = " + pingMax + ", Average = " + ave + "\n";
                        CStatusInfoEventArgs statInfo2 = new CStatusInfoEventArgs(Status, true, Type.TYPE_NONE);
                        OnStatusChange(this, statInfo2);
                    }
                }

                // Kill Ping other destination
                if (pingTimer2 != null){
                    string Status = "";
                    pingTimer2.Stop();
                    pingTimer2.Dispose();
                    pingTimer2 = null;

                    if (!showRep && pingCount2 != 0){
                        int ave = 0;
                        if (pingSent2 != 0){
                            ave = pingSum2/pingSent2;
                        }
                        Status = "\nPing statistics for  " + primaryHost + ":\n";
                        Status += "\tPackets:  Sent = " + pingCount2 + ", Received = " + pingSent2 + ", Lost = " +
                                  (pingCount2 - pingSent2) + "\n";
                        Status += "Approximate round trip times in milli-seconds:\n";
                        Status += "\tMinimum = " + pingMin2 + ", Maximum = " + pingMax2 + ", Average = " + ave + "\n";
                        CStatusInfoEventArgs statInfo2 = new CStatusInfoEventArgs(Status, true, Type.TYPE_NONE);
                        OnStatusChange(this, statInfo2);
                    }
                }
                
                // Terminate TraceRoute Threads
                int maxLoop1 = trThreadCount;
                for (int i = 0; i < maxLoop1; i++){
                    if (trThread[i] != null){
                        CStatusInfoEventArgs statInfo2 = new CStatusInfoEventArgs("\nTraceRoute aborted.\r\n", true, Type.TYPE_NONE);
                        OnStatusChange(this, statInfo2);
                        // Abort raises ThreadAbortException inside the worker, which still runs
                        // its own catch and finally blocks. Only slots that are still non-null get
                        // the "aborted" message, so traces that already finished and cleared their
                        // slot stay silent.
                        trThread[i].Abort(); // aborts the running thread
                        trThread[i] = null; // releases its slot
                        trThreadCount--; //decrements the thread count.
                    }//End of if
                }
                // Slots that the threads cleared themselves were never counted down above.
                // Resetting to zero covers them and makes the next start write to slot 0 again.
                trThreadCount = 0; // reset variable

                //Terminate all Socket Threads.
                int maxLoop2 = connThreadCount;
                for (int i = 0; i < maxLoop2; i++){
                    if (connectThread[i] != null){
                        CStatusInfoEventArgs statInfo2 = new CStatusInfoEventArgs("Connection request aborted.\r\n", true, Type.TYPE_NONE);
                        OnStatusChange(this, statInfo2);
                        connectThread[i].Abort();/*Abort the running thread*/
                        connectThread[i] = null;/*Release its slot*/
                        connThreadCount--;
                    }/*End of if.*/
                }/*End of for-loop.*/
                // Resetting to zero here makes the next Connect or ShowReport write to slot 0
                // again, whatever slots the threads cleared themselves.
                connThreadCount = 0;/*reset variable.*/

                // reset statistics
                showRep = false;
                // The counters are cleared only after the statistics above have been reported.
                pingCount = pingCount2 = pingMin = pingMin2 = pingMax = pingMax2 = pingSent = pingSent2 = pingSum = pingSum2 = pingError = pingError2 = 0;
                GC.Collect();
            }
            catch (Exception e){
                fHandler.Log(e.Message + "  in CNetworkHandler::stopProcess");
            }
        }/*End of stopProcess.*/

        /* getSystemInfo.
        */
        public string getSystemInfo()
        {
            string nLine = "\r\n";
            string strSysInfo = "";
            try{
                strSysInfo += "  OSName\t\t: " + COSInfo.Name + nLine;
                strSysInfo += "  OSEdition\t\t: " + COSInfo.Edition + nLine;
                strSysInfo += "  OSServicePack\t: " + COSInfo.ServicePack + nLine;
                strSysInfo += "  OSVersion\t\t: " + COSInfo.VersionString + nLine;
                strSysInfo += "  OSbits\t\t\t: " + COSInfo.Bits + nLine;
                
                strSysInfo += getDateTime();
                return strSysInfo;
            }catch (Exception e){
                fHandler.Log(e.Message + "  in CNetworkHandler::getSystemInfo");
                // On an exception, the lines built so far are returned, possibly an empty string,
                // rather than nothing.
                return strSysInfo;
            }
        }

        /* getDateTime.
         */
        public string getDateTime()
        {
            string nLine = "\r\n", strDate, strTime;
            string strDateTime = "";

            try{
                DateTime currentTime = DateTime.Now;

                // "T" and "D" are the long time and long date patterns of the current culture, so
                // the text sent depends on the local settings.
                strTime = currentTime.ToString("T");
                strDate = currentTime.ToString("D");
                strDateTime += "  Date\t\t\t: " + strDate + nLine;
                strDateTime += "  Time\t\t\t: " + strTime + nLine;
                return strDateTime;
            }catch (Exception e){
                fHandler.Log(e.Message + "  in CNetworkHandler::getDateTime");
                return strDateTime;
            }
        }
    }//End Class NetworkHandler
}//Endo of NetworkUtilityDLL
