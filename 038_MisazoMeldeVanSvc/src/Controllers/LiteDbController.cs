/*
 * Dumps the whole LiteDB database as one JSON object whose keys are collection names and whose
 * values are arrays of every document in that collection. Each document is written by LiteDB's own
 * JSON serializer and then parsed into a System.Text.Json node, so the outer serializer nests it
 * as real JSON rather than as an escaped string.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using LiteDB;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Misazo.MeldeVan.Svc.Controllers
{
    [Authorize]
    public class LiteDbController : ControllerBase
    {
        private ILiteDatabase db;

        public LiteDbController(ILiteDatabase db)
        {
            this.db = db;
        }

        public IActionResult Index()
        {
            var result = ExportDatabase();
            return Ok(result);
        }

        private string ExportDatabase()
        {
            var collections = new Dictionary<string, List<object>>();
            // Get all collection names
            foreach (var collectionName in db.GetCollectionNames())
            {
                // Get the collection
                var collection = db.GetCollection(collectionName);

                // Find all documents in the collection
                var documents = collection.FindAll();

                // Each collection gets its list before any documents are read, so an empty
                // collection still shows up as an empty array.
                collections[collectionName] = new List<object>();
                // Serialize each document to JSON
                foreach (var document in documents)
                {
                    // Compact LiteDB JSON; the reparse below turns it into a node the outer
                    // serializer can nest.
                    var json = LiteDB.JsonSerializer.Serialize(document, false);
                    var node = JsonNode.Parse(json);
                    collections[collectionName].Add(node);
                }
            }

            var options = new JsonSerializerOptions
            {
                WriteIndented = true // For pretty printing
            };
            // The result is one indented string holding every collection.
            return System.Text.Json.JsonSerializer.Serialize(collections, options);
        }
    }
}
