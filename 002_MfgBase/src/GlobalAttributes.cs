using System;

//
// These custom attributes are used to describe parameters and functions of BarcodeScanner.cs.
// Properties and methods that are tagged with these attributes will be enumerable.
//

// Annotate enums with "Description" and class members with "Description" and "Category".
// These attributes are suported so far: Description and Category

public class DescriptionAttribute : Attribute
{
    /// <summary>
    /// Public field read when enumerating tagged enum members and class members for display.
    /// </summary>
    public string Description;
    public DescriptionAttribute(string description)
    {
        this.Description = description;
    }
}

/// <summary>
/// Pairs with Description on class members to group them; it holds only the category text.
/// </summary>
public class CategoryAttribute : Attribute
{
    public string Category;
    public CategoryAttribute(string category)
    {
        this.Category = category;
    }
}
