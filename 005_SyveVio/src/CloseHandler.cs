internal delegate void CloseHandler();
