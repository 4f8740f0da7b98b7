/*
 * Version data deserialized from version.txt: major and minor numbers plus a map of bundle
 * entries, each with a hash and the sizes of the bundle and its manifest. UpdateManager compares
 * these to decide what to copy.
 */
using System.Collections.Generic;

public class Version
{
    public class BundleInfo
    {
        public string pathName { get; set; }

        public string hash { get; set; }

        public long size { get; set; }

        public long manifestSize { get; set; }
    }

    public string platform;

    public int majorVersion;

    public int minorVersion;

    public Dictionary<string, BundleInfo> bundleDict;
}
