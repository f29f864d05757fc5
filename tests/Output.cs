/*
 * Console output and error are wrapped the first time this class is used, so later writes still
 * reach the console and are also appended to one shared buffer. A test calls Mark before an action
 * and Since afterwards to get only what that action printed. Nothing printed before the class is
 * first touched is captured.
 */
using System;
using System.IO;
using System.Text;

namespace BrileRen.Tests
{
    /// <summary>What the stand-ins print (toasts, launches, shares, unhandled errors), kept while still printed.</summary>
    public static class Output
    {
        /// <summary>
        /// Grows for the whole run; marks are offsets into it.
        /// </summary>
        private static readonly StringBuilder text = new StringBuilder();
        /// <summary>
        /// One lock covers both wrapped streams and the readers, so a mark is never taken partway
        /// through an append.
        /// </summary>
        private static readonly object gate = new object();

        static Output()
        {
            Console.SetOut(new Tee(Console.Out));
            Console.SetError(new Tee(Console.Error));
        }

        public static int Mark()
        {
            lock (gate)
            {
                return text.Length;
            }
        }

        public static string Since(int mark)
        {
            lock (gate)
            {
                // A mark from Mark is never past the current length, since the buffer only grows.
                return text.ToString(mark, text.Length - mark);
            }
        }

        private sealed class Tee : TextWriter
        {
            private readonly TextWriter inner;

            public Tee(TextWriter inner)
            {
                this.inner = inner;
            }

            public override Encoding Encoding => inner.Encoding;

            public override void Write(char value)
            {
                lock (gate)
                {
                    text.Append(value);
                }
                // The inner write happens outside the lock, so a slow console does not hold up
                // readers.
                inner.Write(value);
            }

            public override void Write(string value)
            {
                lock (gate)
                {
                    text.Append(value);
                }
                inner.Write(value);
            }
        }
    }
}
