/*
 * Checks the write-access probe of DirectoryProperties on the temp folder and on a random name
 * under it that does not exist, and that FileProperties.IsFileOpen gives false for a missing file
 * instead of failing.
 */
using System;
using System.IO;
using LanneVio.Common;
using Xunit;

namespace LanneVio.Tests
{
    public class DirectoryPropertiesTests
    {
        [Fact]
        public void DoesDirectoryHaveWriteAccess_IsTrueForTheTempFolder_AndFalseForAMissingOne()
        {
            Assert.True(DirectoryProperties.DoesDirectoryHaveWriteAccess(Path.GetTempPath()));
            Assert.False(DirectoryProperties.DoesDirectoryHaveWriteAccess(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))));
        }

        [Fact]
        public void IsFileOpen_IsFalseForAMissingFile()
        {
            Assert.False(FileProperties.IsFileOpen(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt")));
        }
    }
}
