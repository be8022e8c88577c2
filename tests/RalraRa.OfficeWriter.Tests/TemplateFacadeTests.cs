/*
 * Opens a Word template through WordTemplate and expects a failure whose message starts with the
 * resource's licence text and carries the general licence-key error.
 */
using System;
using System.IO;
using RalraRa.OfficeWriter.WordWriter;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    public class TemplateFacadeTests
    {
        [Fact]
        public void WordTemplateStopsAtTheLicenceCheck()
        {
            var e = Assert.ThrowsAny<Exception>(() => new WordTemplate().Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData", "TemplateMerge.doc")));
            Assert.StartsWith(StringResource.LicenseException, e.Message);
            Assert.Contains("General license key exception", e.Message);
        }
    }
}
