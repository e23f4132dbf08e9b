-- The message-bus tables, in the layout of the Rebus.SqlServer stand-in (stubs/Rebus.SqlServer): one table a queue,
-- and the subscriptions.
CREATE TABLE [dbo].[ServiceBus] ([id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY, [headers] varbinary(max) NOT NULL, [body] varbinary(max) NOT NULL);
CREATE TABLE [dbo].[ServiceBusError] ([id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY, [headers] varbinary(max) NOT NULL, [body] varbinary(max) NOT NULL);
CREATE TABLE [dbo].[ServiceBusSubscription] ([topic] nvarchar(200) NOT NULL, [address] nvarchar(200) NOT NULL, PRIMARY KEY ([topic], [address]));
