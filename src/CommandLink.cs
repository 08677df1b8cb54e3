// The link a startup task follows when it is done: the same callback as a command's.
global using CommandLink = Callbacks.CommandCallback;
