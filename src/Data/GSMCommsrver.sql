-- GSMCommsrver: the registration database, a file named GSMCommsrver beside the exe.
-- Registering a copy puts its one Settings row here; the build does not create it.
CREATE TABLE Settings (Serial TEXT, License TEXT, LastViewed TEXT, Company TEXT, Status TEXT,
  Port TEXT, BaudeRate INTEGER, TimeOut INTEGER, MobileNumber TEXT, Delimeter TEXT, MacID TEXT,
  URL TEXT, UserID TEXT, SenderID TEXT, Password1 TEXT, Prefixx TEXT, Version TEXT, Defaultmessage TEXT,
  ARRemote BOOLEAN, ARServer TEXT, ARDatabase TEXT, ARusername TEXT, ARpassword TEXT, ARInboxtable TEXT, ARTable TEXT,
  Acknowledge BOOLEAN, Ackmessage TEXT, DBType TEXT, Signature BOOLEAN, Sign TEXT, AutoForward BOOLEAN,
  TimeDelay INTEGER, AutoReplyStatus TEXT, Subscription BOOLEAN, Subscriptionkey TEXT, Subscriptionmessage TEXT);
