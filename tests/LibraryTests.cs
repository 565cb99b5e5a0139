/*
 * Checks the data contract of the retrospective sync request. Written XML uses the service
 * namespace with its members in a fixed order, and an unknown member in incoming XML survives a
 * read and a second write.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Ralrevio.Client.ServiceRequest;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ClientRequestBodyIsWrittenInTheServiceNamespaceAndReadBackWithWhatItDoesNotKnow()
        {
            XNamespace ns = "http://Ralrevio-WeService.org/";
            var serializer = new DataContractSerializer(typeof(SyncRetroRequestBody));
            var body = new SyncRetroRequestBody(4, 5, "Sprint 1", 6, new[] { new RetrospectiveModel { RetrospectiveNoteID = 7, Note = "went well", StatusName = "Went Well", SyncID = 0, IsActive = true } });
            var written = new MemoryStream();
            serializer.WriteObject(written, body);
            var xml = XElement.Parse(System.Text.Encoding.UTF8.GetString(written.ToArray()));
            Assert.Equal(ns + "SyncRetroRequestBody", xml.Name);
            // Members without an explicit order are written by name in ordinal order, so the
            // capitalised names come before lower-case model.
            Assert.Equal(new[] { "ProjectID", "SprintID", "SprintName", "UserID", "model" }, xml.Elements().Select(e => e.Name.LocalName));
            var note = xml.Element(ns + "model").Element(ns + "RetrospectiveModel");
            // The note's first child carries RetrospectiveNoteID, and CreatedByEmailID gets no
            // element in the written note.
            Assert.Equal("7", note.Elements().First().Value);
            Assert.Null(note.Element(ns + "CreatedByEmailID"));

            // A member the service has and the contract lacks travels through unchanged.
            note.Add(new XElement(ns + "_IterationID", 3));
            // ReadObject gets an XmlReader over the edited element, so the deserializer sees the
            // added child.
            var read = (SyncRetroRequestBody)serializer.ReadObject(xml.CreateReader());
            Assert.Equal(new object[] { 4, 5, "Sprint 1", 6, 7, "went well", "Went Well", true },
                new object[] { read.ProjectID, read.SprintID, read.SprintName, read.UserID, read.model[0].RetrospectiveNoteID, read.model[0].Note, read.model[0].StatusName, read.model[0].IsActive });
            var again = new MemoryStream();
            serializer.WriteObject(again, read);
            // Single fails if the extra member was dropped or doubled, so this shows it is written
            // back exactly once.
            Assert.Equal("3", XElement.Parse(System.Text.Encoding.UTF8.GetString(again.ToArray())).Descendants(ns + "_IterationID").Single().Value);
        }
    }
}
