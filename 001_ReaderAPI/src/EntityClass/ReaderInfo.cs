/*
 * Holds a reader's version string, name and powered-on time.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class ReaderInfo
    {
        public string Version;
        public string Name;
        public int PoweredOnTime;
    }
}
