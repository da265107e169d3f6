/*
 * Checks that the JSON and XML serializers both round-trip a Token's Value and Expiry, and that
 * only the JSON one unwraps an OData payload's value member. Also checks that IsJson accepts
 * padded objects and arrays but not plain text.
 */
using SL.BL.Service;
using SL.BL.Tokens;
using System;
using System.Collections.Generic;
using Xunit;

namespace SL.Tests
{
    public class SerializerTests
    {
        [Fact]
        public void JsonSerializer_RoundTripsToken_AndReadsODataValue()
        {
            JsonSerializer serializer = new JsonSerializer();

            Token token = serializer.DeSerialize<Token>(serializer.Serialize(new Token() { Value = "abc", Expiry = 60 }));
            // The odata.context member is ignored; only the value array [1,2] becomes the list.
            List<int> value = serializer.OdataDeSerialize<List<int>>("{\"odata.context\":\"http://host/$metadata#Ids\",\"value\":[1,2]}");

            Assert.Equal("abc", token.Value);
            Assert.Equal(60, token.Expiry);
            Assert.Equal(new List<int>() { 1, 2 }, value);
        }

        [Fact]
        public void XMLSerializer_RoundTripsToken_AndRefusesOData()
        {
            XMLSerializer serializer = new XMLSerializer();

            Token token = serializer.DeSerialize<Token>(serializer.Serialize(new Token() { Value = "abc", Expiry = 60 }));

            Assert.Equal("abc", token.Value);
            Assert.Equal(60, token.Expiry);
            // The XML serializer refuses OData input whatever its content.
            Assert.Throws<NotSupportedException>(() => serializer.OdataDeSerialize<Token>("{\"value\":null}"));
        }

        [Fact]
        public void IsJson_AcceptsPaddedObjectsAndArrays_AndRejectsPlainText()
        {
            // Surrounding spaces don't stop a match.
            Assert.True("  {\"a\":1}  ".IsJson());
            Assert.True(" [1,2] ".IsJson());
            Assert.False("plain text".IsJson());
        }
    }
}
