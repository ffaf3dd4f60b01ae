// Stands in for National Instruments' VISA library for .NET (namespace NationalInstruments.VisaNS),
// which no package registry serves. Only what the program calls: the resource search of the
// connect code (ResourceManager.GetLocalManager().FindResources), a MessageBasedSession opened on
// a resource name (Write, Query, ReadString, Clear, Timeout, Dispose) and VisaException.
// There is no bus here: each resource is a stand-in instrument (Instrument.cs) described in the
// values file that the environment variable DAQ_INSTRUMENT_VALUES names. A session hands every
// command to its instrument and reads the instrument's replies back.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace NationalInstruments.VisaNS
{
    /// <summary>A failed VISA operation: unknown resource, closed session, or a read that timed out.</summary>
    public class VisaException : Exception
    {
        public VisaException(string message) : base(message) { }
    }

    public class ResourceManager
    {
        static readonly ResourceManager local = new ResourceManager();

        public static ResourceManager GetLocalManager()
        {
            return local;
        }

        /// <summary>
        /// The resource names that match a VISA search expression ('?' any one character, '*' any
        /// number of the character before it; "?*INSTR" lists every instrument). Empty when no
        /// instrument matches.
        /// </summary>
        public string[] FindResources(string expression)
        {
            Regex pattern = new Regex("^" + Regex.Escape(expression).Replace("\\?", ".").Replace("\\*", "*") + "$", RegexOptions.IgnoreCase);
            List<string> found = new List<string>();
            foreach (string name in Instrument.ResourceNames())
            {
                if (pattern.IsMatch(name)) found.Add(name);
            }
            return found.ToArray();
        }
    }

    /// <summary>A session to one instrument that talks in text messages.</summary>
    public class MessageBasedSession : IDisposable
    {
        Instrument instrument;
        string resourceName;

        /// <summary>Opens a session; throws VisaException when no instrument has this resource name.</summary>
        public MessageBasedSession(string resourceName)
        {
            this.resourceName = resourceName;
            instrument = Instrument.Find(resourceName);
            if (instrument == null)
                throw new VisaException("Insufficient location information or the requested device or resource is not present in the system: " + resourceName);
            Timeout = 2000;
        }

        public string ResourceName
        {
            get { return resourceName; }
        }

        /// <summary>Milliseconds a read waits for a reply before it fails.</summary>
        public int Timeout { get; set; }

        public void Write(string command)
        {
            Open().Write(command);
        }

        /// <summary>Reads the next reply; when the instrument has none, fails after Timeout ms.</summary>
        public string ReadString()
        {
            string reply = Open().Read();
            if (reply == null)
            {
                Thread.Sleep(Math.Max(0, Timeout));
                throw new VisaException("Timeout expired before operation completed.");
            }
            return reply;
        }

        public string Query(string command)
        {
            Write(command);
            return ReadString();
        }

        /// <summary>Device clear: the instrument drops the replies it has not sent yet.</summary>
        public void Clear()
        {
            Open().Clear();
        }

        public void Dispose()
        {
            instrument = null;
        }

        Instrument Open()
        {
            if (instrument == null)
                throw new VisaException("The given session or object reference is invalid (session closed): " + resourceName);
            return instrument;
        }
    }
}
