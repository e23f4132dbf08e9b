using System.Resources;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Customer.Views.Customer;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The customer register's designer code reads its .resx when the screen opens; the keys it casts to value
/// types must be there, and the category editor's add and delete buttons must be the kinds its click handler acts on.
/// Read through a plain ResourceManager, so no control is created.
/// </summary>
public class ViewResourcesTests
{
    [Fact]
    public void CustomerView_ResourceSet_HoldsTheKeysItsDesignerReads()
    {
        var resources = new ResourceManager("Misazo.MeldeVan.Customer.Views.Customer.CustomerView", typeof(CustomerViewCommand).Assembly);

        Assert.Equal(ButtonPredefines.Combo, (ButtonPredefines)resources.GetObject("editCategory.Properties.Buttons")!);
        Assert.Equal(ButtonPredefines.Plus, (ButtonPredefines)resources.GetObject("editCategory.Properties.Buttons1")!);
        Assert.Equal(ButtonPredefines.Delete, (ButtonPredefines)resources.GetObject("editCategory.Properties.Buttons11")!);
        Assert.True((bool)resources.GetObject("editCategory.Properties.Buttons5")!);
        Assert.Equal("Name", resources.GetString("editCategory.Properties.Columns"));
    }
}
