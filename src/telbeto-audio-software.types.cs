/// <summary>
/// Types named by the signatures in telbeto-audio-software.cs. Nothing there calls those COM
/// interfaces or reads a member of these types, so each is declared without members.
/// </summary>
public class qn<T0> {
}

public class ca {
}

public class StatusChangedEventArgs : System.EventArgs {
}

public class gp {
}

public class ko {
}

public class TypeDescription {
}

public class PropertyDescription {
}

public class mt {
}

enum HResult {
}

struct PropertyKey {
}

class ex {
}

class PropVariant {
}

interface oi {
}

interface mo {
}

interface p4 {
}

enum jx {
}

enum od {
}

enum ns {
}

enum bm {
}

enum bd {
}

enum m4 {
}

enum io {
}

enum j0 {
}

static class gt {
    internal class a {
    }

    internal class c {
    }

    internal class e {
    }

    internal class m {
    }
}

static class l0 {
    internal struct xl {
    }
}
