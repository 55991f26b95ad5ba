/*
 * Takes free attributes and catalogs through create, read, update and delete on the shared server,
 * and checks what each call returns once the record is gone. Catalogs build on base content: a
 * norm and a type are posted first and referenced by the catalog, which in turn owns one item.
 */
using System;
using System.Linq;
using System.Net;
using CyleNo.Sdk.Api;
using CyleNo.Sdk.Data.Content;
using Xunit;

namespace CyleNo.Tests.Sdk
{
    [Collection("server")]
    public class ContentTests
    {
        private readonly ServerFixture _server;

        public ContentTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void FreeAttributes()
        {
            var core = _server.SignIn();
            // The created attribute comes back with the id the server assigned to it.
            var created = core.Attributes.Post(new DtoFreeAttribute { Name = "FireRating", Group = "Safety", Type = "string" });
            Assert.NotEqual(Guid.Empty, created.Id);

            // Not in the content, so Get finds it on the team's route.
            Assert.Equal("FireRating", core.Attributes.Get(created.Id).Name);
            Assert.Equal(created.Id, Assert.Single(core.Attributes.GetAll(false, "name eq FireRating")).Id);
            // GetAttributes returns a tree whose children are groups, so the single child is the
            // group and not the attribute. Single holds only while no other group exists in the
            // team.
            Assert.Equal("Safety", Assert.Single(core.GetAttributes(false).Children).Name);

            created.Name = "FireResistance";
            Assert.Equal(HttpStatusCode.OK, core.Attributes.Put(created));
            Assert.Equal("FireResistance", core.Attributes.Get(created.Id).Name);
            // Delete answers OK the first time and NotFound the second time, and Get returns null
            // in between.
            Assert.Equal(HttpStatusCode.OK, core.Attributes.Delete(created.Id));
            Assert.Null(core.Attributes.Get(created.Id));
            Assert.Equal(HttpStatusCode.NotFound, core.Attributes.Delete(created.Id));
        }

        [Fact]
        public void CatalogsAndTheirContent()
        {
            var catalogs = _server.SignIn().Catalogs;
            var norm = catalogs.PostContent(Catalogs.BaseContentType.Norm, new BaseContentDto { Name = "EN 1992" });
            var type = catalogs.PostContent(Catalogs.BaseContentType.Type, new BaseContentDto { Name = "Steel profiles" });
            Assert.Contains(catalogs.GetContent(Catalogs.BaseContentType.Norm), n => n.Id == norm.Id);
            // Content is kept separately per BaseContentType, so the norm is not listed under
            // Country.
            Assert.DoesNotContain(catalogs.GetContent(Catalogs.BaseContentType.Country), n => n.Id == norm.Id);

            var catalog = catalogs.Post(new DtoCatalog { Name = "Profiles", NormId = norm.Id, TypeId = type.Id });
            Assert.Equal(norm.Id, catalogs.Get(catalog.Id).NormId);
            Assert.Contains(catalogs.GetAll(), c => c.Id == catalog.Id);

            var item = catalogs.PostItem(new DtoCatalogItem { Name = "HEA 200", CatalogId = catalog.Id });
            Assert.Equal("HEA 200", catalogs.GetCatalogItem(item.Id).Name);
            Assert.Equal(item.Id, Assert.Single(catalogs.GetAllCatalogItems(catalog.Id)).Id);
            // This filter is written as name=value, unlike the "name eq" form used for free
            // attributes.
            Assert.Single(catalogs.GetAllCatalogItems(Guid.Empty, "name=HEA 200"));

            // The delete calls return booleans, which are false when nothing was deleted.
            Assert.True(catalogs.DeleteItem(item.Id));
            Assert.Null(catalogs.GetCatalogItem(item.Id));
            Assert.True(catalogs.Delete(catalog.Id));
            Assert.False(catalogs.Delete(catalog.Id));
            Assert.True(catalogs.DeleteContent(Catalogs.BaseContentType.Norm, norm.Id));
        }
    }
}
