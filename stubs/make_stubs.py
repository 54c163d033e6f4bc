#!/usr/bin/env python3
"""Stand-in maker: builds a fake game install, a fake beta game install and a fake
translation server folder, so the launcher can run without the real game or server.

    python3 stubs/make_stubs.py DIR

DIR/game, DIR/game-beta: lib/wakfu-client.jar (stand-in for the game client, holding the two
marked class entries the launcher patches and checks), contents/i18n/i18n_en.jar (stand-in for
the game's English texts) and jre/bin/javaw.exe (stand-in for the game's Java: a shell script
that appends its arguments to launched.txt in the game folder).
DIR/server: stand-in for the translation server, to serve with
`python3 -m http.server 8000 --bind 127.0.0.1`: <code>/i18n_jp.jar packages, ver.txt and the
help and forum pages.
"""
import os
import stat
import sys
import time
import zipfile

PACKAGES = {"ch": "简体中文", "tw": "繁体中文", "jp": "中英名称", "cs": "测试服"}


def class_entry(marker, body):
    """A 3800-byte class file whose bytes 9-12 are the marker the launcher looks for."""
    data = b"\xca\xfe\xba\xbe\x00\x00\x00\x34\x00" + bytes(marker) + body
    return data + b"\x00" * (3800 - len(data))


def version(t):
    """The launcher's yyMMdd.HHmm version string of a zip date_time."""
    return "%02d%02d%02d.%02d%02d" % (t[0] % 100, t[1], t[2], t[3], t[4])


def write_jar(path, entries, date_time):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with zipfile.ZipFile(path, "w", zipfile.ZIP_DEFLATED) as z:
        for name, data in entries:
            z.writestr(zipfile.ZipInfo(name, date_time), data)


def make_game(folder, build, now):
    write_jar(os.path.join(folder, "lib", "wakfu-client.jar"), [
        ("META-INF/MANIFEST.MF", b"Manifest-Version: 1.0\n"),
        ("com/ankamagames/wakfu/client/WakfuClient.class",
         class_entry([204, 3, 255, 255], ("build %s %s" % (build, version(now))).encode())),
        ("com/ankamagames/wakfu/client/core/Translator.class",
         class_entry([233, 8, 0, 149], b"\x00\x01\x00\x02ja\x01\x00\x10java/lang/Object")),
    ], now)
    write_jar(os.path.join(folder, "contents", "i18n", "i18n_en.jar"), [
        ("texts_en.properties", ("welcome=Welcome to " + build + "\n").encode()),
    ], now)
    java = os.path.join(folder, "jre", "bin", "javaw.exe")
    os.makedirs(os.path.dirname(java), exist_ok=True)
    with open(java, "w") as f:
        f.write('#!/bin/sh\n# stand-in for the game\'s Java\n'
                'printf \'%s\\n\' "$*" >> "$(dirname "$0")/../../launched.txt"\n')
    os.chmod(java, os.stat(java).st_mode | stat.S_IXUSR | stat.S_IXGRP | stat.S_IXOTH)


def make_server(folder, now):
    lines = []
    for code, name in PACKAGES.items():
        jar = os.path.join(folder, code, "i18n_jp.jar")
        write_jar(jar, [
            ("texts_jp.properties", ("welcome=" + name + "\n").encode("utf-8")),
            ("info.xml", ('<?xml version="1.0" encoding="utf-8"?>\n<info language="%s" datetime="%s" />\n'
                          % (code, version(now))).encode()),
        ], now)
        with zipfile.ZipFile(jar) as z:
            lines.append(code + "=" + version(z.getinfo("texts_jp.properties").date_time))
    lines += ["qun=Wakfu汉化交流群 10001;Wakfu国际服 10002", "member=小明、小红",
              "help=http://localhost:8000/help.html", "forum=http://localhost:8000/forum.html"]
    with open(os.path.join(folder, "ver.txt"), "w", encoding="utf-8") as f:
        f.write("\n".join(lines) + "\n")
    for page, title in (("help.html", "汉化帮助"), ("forum.html", "官方论坛")):
        with open(os.path.join(folder, page), "w", encoding="utf-8") as f:
            f.write("<html><meta charset=\"utf-8\"><body><h1>%s</h1></body></html>\n" % title)


def main():
    root = os.path.abspath(sys.argv[1])
    now = time.localtime()[:6]
    make_game(os.path.join(root, "game"), "main", now)
    make_game(os.path.join(root, "game-beta"), "beta", now)
    make_server(os.path.join(root, "server"), now)


if __name__ == "__main__":
    main()
