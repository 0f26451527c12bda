using System;
using System.Linq;
using Manager.Model;
using Xunit;

namespace Manager.Tests
{
    public class RecordsTests
    {
        [Fact]
        public void EveryStoredTypeIsARecordAndOneReadsBackFromANewApplicationData()
        {
            Type[] types = Serialization.GetTypes();
            Assert.Contains(typeof(SalesInvoice), types);
            // Blob rows are skipped by Get before the cast to Model.Object.
            Assert.All(types.Where(t => t != typeof(Blob)), t => Assert.True(typeof(Model.Object).IsAssignableFrom(t), t.FullName));

            using (var folder = new TempFolder())
            {
                Guid entity = Guid.NewGuid();
                Guid key = new ApplicationData(folder.Path).Put(entity, new Customer { Name = "Acme" });

                Customer read = new ApplicationData(folder.Path).Get(entity).OfType<Customer>().Single();
                Assert.Equal(key, read.Key);
                Assert.Equal("Acme", read.Name);
            }
        }
    }
}
