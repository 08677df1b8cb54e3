// What a command runs when it is done (PurchaseCommand's auto and manual executors): the same callback as a command's.
global using Executor = Callbacks.CommandCallback;
