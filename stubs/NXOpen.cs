// Stand-in for the CAD host's API (assembly NXOpen), not the host itself: only the types and
// members that the service and the client call, kept plain, so that both build and run without the
// host. This file: tags, values, the session, its listing window and update manager.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;

namespace NXOpen
{
    /// <summary>
    /// Names an object of the session; no two objects get the same tag.
    /// </summary>
    public enum Tag : uint
    {
    }

    [Serializable]
    public class NXException : Exception
    {
        public NXException(string message) : base(message)
        {
        }

        protected NXException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public struct Point3d
    {
        public double X, Y, Z;

        public Point3d(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public override string ToString()
        {
            return X + "," + Y + "," + Z;
        }
    }

    [Serializable]
    public struct Vector3d
    {
        public double X, Y, Z;

        public Vector3d(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public override string ToString()
        {
            return X + "," + Y + "," + Z;
        }
    }

    public class TaggedObject : MarshalByRefObject
    {
        private static int lastTag;
        private readonly Tag tag = (Tag)Interlocked.Increment(ref lastTag);

        public Tag Tag { get { return tag; } }
    }

    /// <summary>
    /// The objects of one kind that a part (or, with no part, the session) holds, in creation order.
    /// </summary>
    public class ObjectCollection<T> : MarshalByRefObject
    {
        internal readonly List<T> list = new List<T>();
        protected readonly Part part;

        internal ObjectCollection(Part part)
        {
            this.part = part;
        }

        public T[] ToArray()
        {
            return list.ToArray();
        }

        /// <summary>
        /// Adding to a part marks it modified.
        /// </summary>
        internal T Add(T item)
        {
            list.Add(item);
            part.Modified = true;
            return item;
        }
    }

    public class Session : TaggedObject
    {
        public enum MarkVisibility { Invisible, Visible }

        [Serializable]
        public struct UndoMarkId
        {
        }

        private static readonly Session theSession = new Session();

        public static Session GetSession()
        {
            return theSession;
        }

        public ListingWindow ListingWindow { get; } = new ListingWindow();
        public PartCollection Parts { get; } = new PartCollection();
        public UpdateManager UpdateManager { get; } = new UpdateManager();

        public UndoMarkId GetNewestUndoMark(MarkVisibility visibility)
        {
            return new UndoMarkId();
        }
    }

    /// <summary>
    /// Writes to the service's standard output.
    /// </summary>
    public class ListingWindow : MarshalByRefObject
    {
        public void Open()
        {
        }

        public void WriteLine(string text)
        {
            Console.WriteLine(text);
        }

        public void Close()
        {
        }
    }

    public class UpdateManager : MarshalByRefObject
    {
        private int errors;

        public void ClearErrorList()
        {
            errors = 0;
        }

        /// <summary>
        /// Evaluates the expressions of every open part; each one that fails counts as an error.
        /// </summary>
        public int DoUpdate(Session.UndoMarkId mark)
        {
            foreach (Part part in Session.GetSession().Parts.ToArray())
                foreach (Expression expr in part.Expressions.ToArray())
                {
                    try { expr.Evaluate(); }
                    catch (NXException) { errors++; }
                }
            return errors;
        }
    }
}

namespace NXOpen.UF
{
    public class UFSession : MarshalByRefObject
    {
        private static readonly UFSession theUFSession = new UFSession();

        public static UFSession GetUFSession()
        {
            return theUFSession;
        }
    }
}

namespace NXOpenUI
{
    public class NXInputBox
    {
        /// <summary>
        /// Shows the prompt on standard output and reads one line of standard input: null at its end.
        /// </summary>
        public static string GetInputString(string prompt, string title, string initialText)
        {
            Console.Write(title + ": " + prompt + " [" + initialText + "] ");
            return Console.ReadLine();
        }
    }
}
