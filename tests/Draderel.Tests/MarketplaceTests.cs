/*
 * Checks generated marketplace client types by running them through WCF and the .NET serializers
 * instead of a live service. The first test builds a channel for every service contract in
 * ISellService's assembly and calls each method against a local port where nothing listens, so
 * each call must end in a CommunicationException. The other tests write values with
 * DataContractSerializer, TypedMessageConverter or XmlSerializer (plain and SOAP-encoded), read
 * them back through the private helpers at the end, and compare both the XML and the returned
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;
using System.Xml.Serialization;
using Draderel.Marketplace.Auvito;
using Draderel.Marketplace.Rakuten;
using Draderel.Marketplace.Ricardoshops;
using Draderel.Marketplace.Ricardoshops.Schema.product;
using Marketplace.RicardoSell;
using NUnit.Framework;

namespace Draderel.Tests
{
    public class MarketplaceTests
    {
        [Test]
        public void EveryServiceContractLoadsAsAWcfClient()
        {
            // Only interfaces carrying [ServiceContract] themselves (inherit false) count, and
            // there must be exactly nine.
            var contracts = typeof(ISellService).Assembly.GetTypes()
                .Where(t => t.IsInterface && t.IsDefined(typeof(ServiceContractAttribute), false)).ToList();
            Assert.That(contracts, Has.Count.EqualTo(9));
            var failures = new List<string>();
            // Port 0 lets the system pick a free port; stopping the listener right away leaves an
            // address where nothing accepts connections.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            foreach (var contract in contracts)
            {
                // A failed assertion is thrown as an exception, so each contract's failure is
                // recorded here and the remaining contracts are still checked; the test fails at
                // the end if any were recorded.
                try
                {
                    var description = ContractDescription.GetContract(contract);
                    Assert.That(description.Operations.Select(o => o.SyncMethod.Name), Is.EquivalentTo(contract.GetMethods().Select(m => m.Name)));
                    foreach (var operation in description.Operations)
                    {
                        // A one-way operation has only its request message, any other also a
                        // reply.
                        Assert.That(operation.Messages, Has.Count.EqualTo(operation.IsOneWay ? 1 : 2), operation.Name);
                        var faults = operation.SyncMethod.GetCustomAttributes(typeof(FaultContractAttribute), false).Cast<FaultContractAttribute>();
                        // The faults WCF derived must match the detail types of the method's
                        // [FaultContract] attributes.
                        Assert.That(operation.Faults.Select(f => f.DetailType), Is.EquivalentTo(faults.Select(f => f.DetailType)), operation.Name);
                    }
                    var factoryType = typeof(ChannelFactory<>).MakeGenericType(contract);
                    // The contract type is known only at run time, so ChannelFactory<T> is built
                    // through reflection, with a plain HTTP binding and the address plus the
                    // contract's name.
                    var factory = (ChannelFactory)Activator.CreateInstance(factoryType, new BasicHttpBinding(), new EndpointAddress(address + contract.Name));
                    var channel = factoryType.GetMethod("CreateChannel", Type.EmptyTypes).Invoke(factory, null);
                    Assert.That(channel, Is.InstanceOf(contract));
                    // each call builds its message and only then fails to reach the (closed) address
                    foreach (var method in contract.GetMethods())
                    {
                        // A ref or out parameter uses its element type; value types and classes
                        // other than arrays and string get a new instance, while arrays, strings
                        // and anything else, such as interfaces, get null.
                        var arguments = method.GetParameters().Select(p => p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType)
                            .Select(t => t.IsValueType || (t.IsClass && !t.IsArray && t != typeof(string)) ? Activator.CreateInstance(t) : null).ToArray();
                        // Invoke wraps what the call throws in a TargetInvocationException; the
                        // inner exception is what the channel raised.
                        var sent = Assert.Throws<TargetInvocationException>(() => method.Invoke(channel, arguments)).InnerException;
                        Assert.That(sent, Is.InstanceOf<CommunicationException>(), method.Name + ": " + sent.Message);
                    }
                    factory.Abort();
                }
                catch (Exception e)
                {
                    // For a wrapped exception, the inner message is the one that says what failed.
                    failures.Add(contract.FullName + ": " + (e.InnerException ?? e).Message);
                }
            }
            Assert.That(failures, Is.Empty);
        }

        [Test]
        public void RicardoApiValuesSurviveADataContractRoundTripAndRaisePropertyChanged()
        {
            var parameter = new UpdateArticleBuyNowPriceParameter();
            var changed = new List<string>();
            PropertyChangedEventHandler handler = (sender, args) => changed.Add(args.PropertyName);
            parameter.PropertyChanged += handler;
            parameter.ArticleId = 42;
            parameter.BuyNowPrice = 19.90m;
            // Setting the same value again must raise nothing, so BuyNowPrice is recorded once.
            parameter.BuyNowPrice = 19.90m;
            parameter.PropertyChanged -= handler;
            // Set after the handler is removed, so it is not recorded, but it must still come back
            // from the round trip.
            parameter.AntiforgeryToken = Guid.NewGuid();
            Assert.That(changed, Is.EqualTo(new[] { "ArticleId", "BuyNowPrice" }));

            var back = RoundTrip(parameter);
            Assert.That(new object[] { back.ArticleId, back.BuyNowPrice, back.AntiforgeryToken },
                Is.EqualTo(new object[] { 42, 19.90m, parameter.AntiforgeryToken }));

            // a member this side does not know is kept in ExtensionData and written again
            var xml = Write(parameter).Replace("</UpdateArticleBuyNowPriceParameter>", "<Zone>CH</Zone></UpdateArticleBuyNowPriceParameter>");
            Assert.That(Write(Read<UpdateArticleBuyNowPriceParameter>(xml)), Does.Contain("<Zone>CH</Zone>"));

            // the known derived type comes back as itself, with the base class's value
            var preview = RoundTrip<InsertPreviewArticleResult>(new InsertPreviewConvertedClassifiedResult { PreviewArticleId = 7 });
            Assert.That(preview, Is.InstanceOf<InsertPreviewConvertedClassifiedResult>());
            Assert.That(preview.PreviewArticleId, Is.EqualTo(7));
        }

        [Test]
        public void MessageContractsKeepTheValueTheyAreBuiltWith()
        {
            // Is.SameAs checks reference identity, so each constructor must store the very object
            // it receives.
            var insert = new InsertArticleParameter();
            var update = new UpdateArticleParameter();
            var inserted = new InsertArticleResult();
            var updated = new UpdateArticleResult();
            Assert.That(new CreateArticleResponse(inserted).InsertArticleResult, Is.SameAs(inserted));
            Assert.That(new ModifyArticleRequest(update).updateArticleParameter, Is.SameAs(update));
            Assert.That(new ModifyArticleResponse(updated).UpdateArticleResult, Is.SameAs(updated));

            // through a SOAP message as the contract wraps it
            var converter = TypedMessageConverter.Create(typeof(CreateArticleRequest), "InsertArticle");
            // The buffered copy allows creating the message twice, once for the text check and
            // once for reading back, since a Message can be read only once.
            var message = converter.ToMessage(new CreateArticleRequest(insert), MessageVersion.Soap11).CreateBufferedCopy(65536);
            Assert.That(message.CreateMessage().ToString(), Does.Contain("<InsertArticle xmlns=\"http://ricardo.contracts\">"));
            Assert.That(((CreateArticleRequest)converter.FromMessage(message.CreateMessage())).insertArticleParameter, Is.Not.Null);
        }

        [Test]
        public void AuvitoTypesRoundTripSoapEncoded()
        {
            // BalanceSpecified true makes Balance be written, and ProviderDetails, left null, is
            // written as xsi:nil; ShowVat must be left out of the XML and come back null.
            var userData = SoapRoundTrip(new UserDataType { Disclaimer = "AGB", Balance = 12.5, BalanceSpecified = true, ShowVat = true }, out var xml);
            Assert.That(xml, Does.Contain("xmlns:q1=\"auvito\"").And.Contain("<ProviderDetails xsi:nil=\"true\" />"));
            Assert.That(xml, Does.Not.Contain("ShowVat").And.Not.Contain("Specified"));
            Assert.That(new object[] { userData.Disclaimer, userData.ProviderDetails, userData.Balance, userData.BalanceSpecified, userData.ShowVat },
                Is.EqualTo(new object[] { "AGB", null, 12.5, true, null }));

            var payments = SoapRoundTrip(new PaymentsResponseType { PaymentsContainer = new[] { new PaymentGatewaysType { ID = 3, Name = "PayPal" } } }, out xml);
            Assert.That(payments.PaymentsContainer.Select(p => p.ID + p.Name), Is.EqualTo(new[] { "3PayPal" }));
        }

        [Test]
        public void XsdEnumsRoundTripUnderTheirMemberNames()
        {
            foreach (var type in new[] { typeof(cancelReason), typeof(delayInfo), typeof(deliveryStatus), typeof(orderStatus), typeof(paymentStatus),
                typeof(orderType), typeof(ItemsChoiceType), typeof(ItemsChoiceType1), typeof(RicardoshopsStatus) })
                foreach (Enum value in Enum.GetValues(type))
                {
                    var xml = XmlWrite(value);
                    Assert.That(Text(xml), Is.EqualTo(value.ToString()));
                    Assert.That(XmlRead(type, xml), Is.EqualTo(value));
                }

            // the choice identifiers stay out of the schema (IncludeInSchema = false), the order enums are in it
            Assert.That(SchemaTypes(typeof(ItemsChoiceType1)), Is.Empty);
            Assert.That(SchemaTypes(typeof(orderStatus)), Is.EqualTo(new[] { "orderStatus" }));
        }

        [Test]
        public void ProductSchemaEnumsWriteTheirXmlNames()
        {
            // Tax members are written under their XML names, not their member names (CH_full_8 as
            // ch_vat_full), and reading those names back must give the same members in order.
            var taxes = new[] { Tax.CH_full_8, Tax.CH_low_25, Tax.CH_medium_28, Tax.DE_full_19 };
            var written = taxes.Select(t => XmlWrite(t)).ToList();
            Assert.That(written.Select(Text), Is.EqualTo(new[] { "ch_vat_full", "ch_vat_low", "ch_vat_medium", "de_vat_full" }));
            Assert.That(written.Select(x => XmlRead(typeof(Tax), x)), Is.EqualTo(taxes));
            Assert.That(new[] { Locale.de, Locale.fr }.Select(l => Text(XmlWrite(l))), Is.EqualTo(new[] { "de", "fr" }));
        }

        [Test]
        public void RicardoshopsRequestGroupsAreTheirLowercaseText()
        {
            Assert.That(Enum.GetValues(typeof(RicardoshopsRequestGroup)).Cast<RicardoshopsRequestGroup>().Select(g => g.ToString()),
                Is.EqualTo(new[] { "products", "orderstatus", "ordercancel", "orderreturn", "orderdelay" }));
        }

        [Test]
        public void RakutenErrorIsNegative()
        {
            Assert.That((int)SuccessValue.Error, Is.Negative);
            Assert.That(new[] { (int)SuccessValue.Empty, (int)SuccessValue.Success }, Is.EqualTo(new[] { 0, 1 }));
        }

        /// <summary>
        /// Without the XML declaration the text is just the element, so the test's string
        /// replacement changes only the element content.
        /// </summary>
        private static string Write<T>(T value)
        {
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new DataContractSerializer(typeof(T)).WriteObject(writer, value);
            return text.ToString();
        }

        private static T Read<T>(string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
        }

        private static T RoundTrip<T>(T value) => Read<T>(Write(value));

        /// <summary>
        /// A Body element wraps what the SOAP-encoded serializer writes so the document has one
        /// root; reading steps into Body before deserializing.
        /// </summary>
        private static T SoapRoundTrip<T>(T value, out string xml)
        {
            var serializer = new XmlSerializer(new SoapReflectionImporter().ImportTypeMapping(typeof(T)));
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text))
            {
                writer.WriteStartElement("Body");
                serializer.Serialize(writer, value);
                writer.WriteEndElement();
            }
            xml = text.ToString();
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                reader.ReadStartElement("Body");
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// The value's runtime type is used, so an enum passed as object is written as that enum.
        /// </summary>
        private static string XmlWrite(object value)
        {
            var text = new StringWriter();
            new XmlSerializer(value.GetType()).Serialize(text, value);
            return text.ToString();
        }

        private static string Text(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement.InnerText;
        }

        private static object XmlRead(Type type, string xml) => new XmlSerializer(type).Deserialize(new StringReader(xml));

        /// <summary>
        /// Exports the type's XmlSerializer mapping into a fresh schema set and lists the names of
        /// the schema types it produced.
        /// </summary>
        private static IEnumerable<string> SchemaTypes(Type type)
        {
            var schemas = new XmlSchemas();
            new XmlSchemaExporter(schemas).ExportTypeMapping(new XmlReflectionImporter().ImportTypeMapping(type));
            return schemas.Cast<System.Xml.Schema.XmlSchema>().SelectMany(s => s.Items.OfType<System.Xml.Schema.XmlSchemaType>()).Select(t => t.Name).ToList();
        }
    }
}
