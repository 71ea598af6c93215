using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using MRXManager.FirmwareUpdates.models;
using log4net;
using MRXManager.MRXMessage;


namespace MRXManager.FirmwareUpdates
{
    /// <summary>
    /// Runs queued locator commands one at a time; each device reply decides whether the next
    /// command is popped and run, so the chain is driven by recursion, not a loop.
    /// </summary>
    class UpdateStateMachine
    {

        private Queue<LocatorCommand> queue = new Queue<LocatorCommand>();
        static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private void resetStateMachine()
        {
            queue.Clear();
        }
        /// <summary>
        /// Returns false when the locator answered a command with an error or not at all, so that
        /// the commands after it were not run and are still queued.
        /// </summary>
        public bool runUpdate(LocatorCommand[] newCommands, Version overallFirmwareVersion)
        {
            // Clearing first keeps commands left over from an earlier, stopped run from being sent
            // after the new ones.
            resetStateMachine();
            foreach (LocatorCommand command in newCommands)
            {
                queue.Enqueue(command);
            }
            LocatorCommand currentCommand = popCommand();
            evaluateCommand(currentCommand, overallFirmwareVersion);
            return queue.Count == 0;
        }
        private LocatorCommand popCommand()
        {
            LocatorCommand command = null;

            if (queue.Count > 0)
            {
                command = queue.Dequeue();
            }

            return command;
        }

        private void evaluateCommand(LocatorCommand command, Version overallFirmwareVersion)
        {
            // A null command means the queue ran dry, which ends the chain.
            if (command == null)
            {
                return;
            }
            System.Threading.Thread.Sleep(1000);

            if (command is TextCommand)
            {
                TextCommand textCommand = (TextCommand)command;
                log.Info(String.Format("executing TextCommand -  {0}", command));
                USBInterface.SendCommand(textCommand.command);
                System.Threading.Thread.Sleep(1000);
                receiveResponse(overallFirmwareVersion);
                return;
            }

            if (command is FileCommand)
            {
                FileCommand fileCommand = (FileCommand)command;
                log.Info(String.Format("executing FileCommand  -  {0}", fileCommand.path));
                sendFile(fileCommand.path);
                System.Threading.Thread.Sleep(1000);
                receiveResponse(overallFirmwareVersion, true);
            }
        }

        private void sendFile(string path)
        {
            FileStream filestream = File.OpenRead(path);

            // Create byte array that is same size of file 
            byte[] fileArray = new byte[filestream.Length];

            // Read in the file and store it in the array 
            filestream.Read(fileArray, 0, fileArray.Length);

            filestream.Close();

            // Create 136 byte packet
            int i;
            // Each step carries 128 bytes of the file, so a 300-byte file goes out as three
            // packets starting at 0, 128 and 256.
            for (i = 0; i < fileArray.Length; i += 128) 
            {

                byte[] sendArray = new byte[128];
                // The packet is an 8-byte header followed by 128 data bytes, 136 in all.
                byte[] protocolBin = new byte[136];//*1,*1,BIN,Sourcable, Destination,P1,P2,P3,P4

                protocolBin[0] = 0xB1;
                protocolBin[1] = 0xB1;
                protocolBin[2] = 0x80;
                protocolBin[3] = 0;
                protocolBin[4] = 0;
                protocolBin[5] = 0;
                protocolBin[6] = 0;
                protocolBin[7] = 0;

                // Copies up to 128 bytes; the last packet of a file whose length is not a
                // multiple of 128 carries only the remaining bytes.
                int count = Math.Min(128, fileArray.Length - i);
                Array.Copy(fileArray, i, sendArray, 0, count);
                Array.Copy(fileArray, i, protocolBin, 8, count);
                
                System.Threading.Thread.Sleep(20);
                NewProtocol.SendBin(protocolBin);
                System.Threading.Thread.Sleep(20);
            }
        }

        public void sendBytes(byte[] array)
        {
            System.Threading.Thread.Sleep(150);
        }

        public void receiveResponse(Version overallFirmwareVersion, bool bOk = false)
        {
            // repsonse may be RDFUBTA0, RDFUOK, or (set flag) "OK" 
            string strResponse = string.Empty;

            System.Threading.Thread.Sleep(1000);
            string bta0 = "BTA0";
            string rdfu = "RDFU";
            string memOk = "OK";
            NewProtocol.ReceiveReply(ref strResponse, overallFirmwareVersion, 512, 1000u, 1); 
            log.Info(String.Format("Received response -  {0}", strResponse));
            
            // For file steps (bOk) the reply need not carry RDFU, but it must still carry OK.
            if (strResponse.Contains(rdfu) | bOk)
            {
                // A BTA0 reply means the device is already in its boot loader: the next two queued
                // steps are dropped and the third is run.
                if (strResponse.Contains(bta0))
                {
                    popCommand(); // pop text command _ DLL
                    popCommand(); // pop Driver
                    LocatorCommand command = popCommand(); // pop BTA 
                    evaluateCommand(command, overallFirmwareVersion);
                    return;
                }

                if (strResponse.Contains(memOk))
                {
                    LocatorCommand command = popCommand(); // pop text command _ PAR
                    evaluateCommand(command, overallFirmwareVersion);
                    return;
                }
            }
           
        }
    }
}
