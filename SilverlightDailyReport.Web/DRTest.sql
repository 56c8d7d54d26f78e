-- The schema of the database DRTest, as CustomerTable.cs maps it.
CREATE TABLE [dbo].[CustomerTable] (
    [customerID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [customerName] nvarchar(50) NOT NULL,
    [customerCompany] nvarchar(50) NOT NULL,
    [customerState] varchar(5) NOT NULL,
    [customerSaleAmount] int NOT NULL
)
