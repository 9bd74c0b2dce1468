/// <summary>
/// Types named by the signatures in telbeto-audio-software.cs. Nothing there calls those COM
/// interfaces or reads a member of these types, so each is declared without members.
/// </summary>
public class qn<T0> {
}

public class ca {
}

public class g0 : System.EventArgs {
}

public class gp {
}

public class ko {
}

public class iw {
}

public class mj {
}

public class mt {
}

enum he {
}

struct kp {
}

class ex {
}

class ly {
}

interface oi {
}

interface mo {
}

interface ag {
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

enum b0 {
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
