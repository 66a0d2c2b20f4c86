/*
 * Tests three helpers directly: XML deserializing, collecting exception messages, and lenient
 * decimal conversion.
 */
using Cpos.XmlCore.Models;
using Cpos.XmlCore.Operations;
using System;
using Xunit;

namespace Cpos.XmlCore.Tests
{
    public class HelperTests
    {
        [Fact]
        public void Deserializer_ReadsDocument_AndRefusesDtd()
        {
            var order = Deserializer<SalesOrder>.Deserialize("<SalesOrder><CardName>Main Road</CardName></SalesOrder>");

            Assert.Equal("Main Road", order.Store_Name);
            // A DOCTYPE with an entity declaration is refused: the call throws
            // InvalidOperationException wrapping an XmlException instead of expanding the entity.
            var ex = Assert.Throws<InvalidOperationException>(() => Deserializer<SalesOrder>.Deserialize(
                "<!DOCTYPE SalesOrder [<!ENTITY x \"y\">]><SalesOrder><CardName>&x;</CardName></SalesOrder>"));
            Assert.IsType<System.Xml.XmlException>(ex.InnerException);
        }

        [Fact]
        public void AllMessages_WalksEveryInnerException()
        {
            var ex = new InvalidOperationException("outer", new AggregateException("all",
                new Exception("first", new Exception("first inner")), new Exception("second")));

            // The order shows a depth-first walk: each exception comes before its inner
            // exceptions, and the aggregate's own message already quotes its children in
            // parentheses.
            Assert.Equal(new[] { "outer", "all (first) (second)", "first", "first inner", "second" }, ex.AllMessages());
        }

        [Fact]
        public void ToDecimal_GivesValue_OrZeroForNullBlankAndBadText()
        {
            Assert.Equal(12.5m, clsConvert.ToDecimal("12.5"));
            // Null, blank and non-numeric text all give 0 rather than throwing.
            Assert.Equal(0m, clsConvert.ToDecimal(null));
            Assert.Equal(0m, clsConvert.ToDecimal(" "));
            Assert.Equal(0m, clsConvert.ToDecimal("abc"));
        }
    }
}
